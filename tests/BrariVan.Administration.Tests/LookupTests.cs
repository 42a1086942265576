/*
 * Runs the same store, read, convert, find and delete cycle over each lookup entity type through
 * CheckLookup. CheckLookup receives the component's type-specific calls as delegates, so one body
 * serves vendors, networks, priorities and the eight user lookups. Vendors and networks first go
 * through Create, a rename with Update, and name lookups. Announcements are checked for date
 * ordering, self-service filtering and counting since a date. Every name or subject carries a Guid
 * tag, so rows from other runs never match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class LookupTests
    {
        /// <summary>
        /// Stores the named item and checks the calls every lookup family has, then deletes it.
        /// </summary>
        private static void CheckLookup<T, TInfo>(DBSession session, T item, string name, Action<T> persist,
            Func<object, T> get, Func<object, TInfo> getInfo, Func<IEnumerable<TInfo>> getAllInfos,
            Func<TInfo, T> convert, Func<string, IEnumerable> findByName, Action<T> delete)
            where T : BOMObject where TInfo : BOMInfo
        {
            // Saving first lets the id read next come from the stored item.
            persist(item);
            session.SaveChanges();
            TInfo info = getInfo(item.Id);
            Assert.Equal(name, info.Name);
            Assert.Contains(info, getAllInfos());
            // Assert.Same requires the lookup and the conversion to return the tracked instance
            // itself, not a copy.
            Assert.Same(item, get(item.Id));
            Assert.Same(item, convert(info));
            // The upper-cased name must still find exactly one item, which requires a
            // case-insensitive search; the tag keeps other rows out.
            Assert.Single(findByName(name.ToUpperInvariant()));
            delete(item);
            session.SaveChanges();
            // After the delete, the name in its original case finds nothing.
            Assert.Empty(findByName(name));
        }

        [Fact]
        public void VendorsAndNetworksAreStoredAndFound()
        {
            string tag = Guid.NewGuid().ToString("N");
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Vendor vendor = new Vendor();
                vendor.Name = "Vendor " + tag;
                admin.CreateVendor(session, vendor);
                vendor.Name = "Vendor 2 " + tag;
                admin.UpdateVendor(session, vendor);
                session.SaveChanges();
                // The lower-case new name returns the same vendor instance, and the old name
                // matches nothing.
                Assert.Same(vendor, admin.GetVendor(session, "vendor 2 " + tag));
                Assert.Null(admin.GetVendor(session, "Vendor " + tag));
                // The persist delegate is called on a vendor that is already stored, so this cycle
                // also covers persisting an existing item.
                CheckLookup(session, vendor, vendor.Name, o => admin.PersistVendor(session, o), id => admin.GetVendor(session, id),
                    id => admin.GetVendorInfo(session, id), () => admin.GetAllVendorInfos(session), i => admin.Convert(session, i),
                    n => admin.FindVendorsByName(session, n), o => admin.DeleteVendor(session, o));

                Network network = new Network();
                network.Name = "Network " + tag;
                admin.CreateNetwork(session, network);
                network.Name = "Network 2 " + tag;
                admin.UpdateNetwork(session, network);
                session.SaveChanges();
                Assert.Same(network, admin.GetNetwork(session, "network 2 " + tag));
                Assert.Null(admin.GetNetwork(session, "Network " + tag));
                CheckLookup(session, network, network.Name, o => admin.PersistNetwork(session, o), id => admin.GetNetwork(session, id),
                    id => admin.GetNetworkInfo(session, id), () => admin.GetAllNetworkInfos(session), i => admin.Convert(session, i),
                    n => admin.FindNetworksByName(session, n), o => admin.DeleteNetwork(session, o));
            });
        }

        [Fact]
        public void PrioritiesAndUserLookupsAreStoredInTheirOwnTables()
        {
            string tag = Guid.NewGuid().ToString("N");
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Priority priority = new Priority();
                priority.Name = "Priority " + tag;
                // Priorities get no Create or Update step; persisting inside CheckLookup is their
                // first store.
                CheckLookup(session, priority, priority.Name, o => admin.PersistPriority(session, o), id => admin.GetPriority(session, id),
                    id => admin.GetPriorityInfo(session, id), () => admin.GetAllPriorityInfos(session), i => admin.Convert(session, i),
                    n => admin.FindPrioritiesByName(session, n), o => admin.DeletePriority(session, o));

                // All eight user lookups reuse one name, but each is deleted inside CheckLookup
                // before the next is stored, so the name never exists twice at once.
                UserLookup1 lookup1 = new UserLookup1();
                lookup1.Name = "Lookup " + tag;
                CheckLookup(session, lookup1, lookup1.Name, o => admin.PersistUserLookup1(session, o), id => admin.GetUserLookup1(session, id),
                    id => admin.GetUserLookup1Info(session, id), () => admin.GetAllUserLookup1Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup1ByName(session, n), o => admin.DeleteUserLookup1(session, o));

                UserLookup2 lookup2 = new UserLookup2();
                lookup2.Name = "Lookup " + tag;
                CheckLookup(session, lookup2, lookup2.Name, o => admin.PersistUserLookup2(session, o), id => admin.GetUserLookup2(session, id),
                    id => admin.GetUserLookup2Info(session, id), () => admin.GetAllUserLookup2Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup2ByName(session, n), o => admin.DeleteUserLookup2(session, o));

                UserLookup3 lookup3 = new UserLookup3();
                lookup3.Name = "Lookup " + tag;
                CheckLookup(session, lookup3, lookup3.Name, o => admin.PersistUserLookup3(session, o), id => admin.GetUserLookup3(session, id),
                    id => admin.GetUserLookup3Info(session, id), () => admin.GetAllUserLookup3Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup3ByName(session, n), o => admin.DeleteUserLookup3(session, o));

                UserLookup4 lookup4 = new UserLookup4();
                lookup4.Name = "Lookup " + tag;
                CheckLookup(session, lookup4, lookup4.Name, o => admin.PersistUserLookup4(session, o), id => admin.GetUserLookup4(session, id),
                    id => admin.GetUserLookup4Info(session, id), () => admin.GetAllUserLookup4Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup4ByName(session, n), o => admin.DeleteUserLookup4(session, o));

                UserLookup5 lookup5 = new UserLookup5();
                lookup5.Name = "Lookup " + tag;
                CheckLookup(session, lookup5, lookup5.Name, o => admin.PersistUserLookup5(session, o), id => admin.GetUserLookup5(session, id),
                    id => admin.GetUserLookup5Info(session, id), () => admin.GetAllUserLookup5Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup5ByName(session, n), o => admin.DeleteUserLookup5(session, o));

                UserLookup6 lookup6 = new UserLookup6();
                lookup6.Name = "Lookup " + tag;
                CheckLookup(session, lookup6, lookup6.Name, o => admin.PersistUserLookup6(session, o), id => admin.GetUserLookup6(session, id),
                    id => admin.GetUserLookup6Info(session, id), () => admin.GetAllUserLookup6Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup6ByName(session, n), o => admin.DeleteUserLookup6(session, o));

                UserLookup7 lookup7 = new UserLookup7();
                lookup7.Name = "Lookup " + tag;
                CheckLookup(session, lookup7, lookup7.Name, o => admin.PersistUserLookup7(session, o), id => admin.GetUserLookup7(session, id),
                    id => admin.GetUserLookup7Info(session, id), () => admin.GetAllUserLookup7Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup7ByName(session, n), o => admin.DeleteUserLookup7(session, o));

                UserLookup8 lookup8 = new UserLookup8();
                lookup8.Name = "Lookup " + tag;
                CheckLookup(session, lookup8, lookup8.Name, o => admin.PersistUserLookup8(session, o), id => admin.GetUserLookup8(session, id),
                    id => admin.GetUserLookup8Info(session, id), () => admin.GetAllUserLookup8Infos(session), i => admin.Convert(session, i),
                    n => admin.FindUserLookup8ByName(session, n), o => admin.DeleteUserLookup8(session, o));
            });
        }

        private static Announcement NewAnnouncement(string subject, DateTime date, bool showInSelfService)
        {
            Announcement announcement = new Announcement();
            announcement.Subject = subject;
            announcement.Date = date;
            announcement.ShowInSelfService = showInSelfService;
            return announcement;
        }

        [Fact]
        public void AnnouncementsAreSortedFilteredAndCounted()
        {
            string tag = Guid.NewGuid().ToString("N");
            DateTime now = DateTime.Now;
            // Dates are 5 days ago, 1 day ago and 5 days ahead; only the middle one is hidden from
            // self-service.
            Announcement old = NewAnnouncement(tag, now.AddDays(-5), true);
            Announcement recent = NewAnnouncement(tag, now.AddDays(-1), false);
            Announcement future = NewAnnouncement(tag, now.AddDays(5), true);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Announcements may already exist, so counts are compared against this baseline.
                int before = admin.GetNewAnnouncementCount(session, now.AddDays(-3));
                int oldId = (int)admin.CreateAnnouncement(session, old);
                admin.PersistAnnouncement(session, recent);
                admin.PersistAnnouncement(session, future);
                session.SaveChanges();

                Assert.Same(old, admin.GetAnnouncement(session, oldId));
                // Expected newest first: +5 days, then -1 day, then -5 days.
                Assert.Equal(new[] { future, recent, old }, admin.GetAllAnnouncements(session).Where(a => a.Subject == tag));
                // The announcement from 1 day ago is left out because it is not shown in
                // self-service.
                Assert.Equal(new[] { future, old }, admin.GetAllSelfServiceAnnouncements(session).Where(a => a.Subject == tag));
                // Only one announcement is counted since the cutoff 3 days ago. The one from 5
                // days ago is before the cutoff, and the return to the baseline after deleting the
                // one from 1 day ago shows the future one is not counted either.
                Assert.Equal(before + 1, admin.GetNewAnnouncementCount(session, now.AddDays(-3)));

                admin.DeleteAnnouncement(session, recent);
                session.SaveChanges();
                Assert.Equal(new[] { future, old }, admin.GetAllAnnouncements(session).Where(a => a.Subject == tag));
                Assert.Equal(before, admin.GetNewAnnouncementCount(session, now.AddDays(-3)));
            });
        }
    }
}
