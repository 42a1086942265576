/*
 * Integration tests for the administration component's technician operations: storing, looking up,
 * deleting, licensing, login sessions and administrator-only lists, all against a live database.
 * Each test makes a unique tag from a new GUID and builds every name, login, SID and department
 * from it, so rows left by earlier runs never match these lookups. Every step goes through
 * TestSession.InSession, which opens a new component and a new connected session. An entity read
 * in one step is therefore detached in the next, and each step saves its own changes. Licence
 * types the component will not grant are written with raw SQL through WriteLicense, and
 * StoredLicense reads them back in a session of their own.
 */
using System;
using System.Linq;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class TechnicianTests
    {
        /// <summary>
        /// Fills every lookup field with the tag, so each search in the tests finds exactly this
        /// technician. It then stores the technician under a Demo licence and saves. Callers read
        /// the returned instance's Id, which is set once the save has run.
        /// </summary>
        private static Technician NewTechnician(string tag)
        {
            Technician technician = new Technician();
            technician.Name = "Tech " + tag;
            technician.Login = "tech" + tag;
            technician.DomainUser = "DOM\\tech" + tag;
            // The "S-2-" prefix differs from the "S-1-" used for users in UserTests, so technician
            // and user SIDs never collide.
            technician.Sid = "S-2-" + tag;
            technician.EmailAddress = "tech" + tag + "@example.com";
            technician.Department = "Dept " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Demo is the type used here because the tests expect Named and Concurrent to be
                // refused with LicenseUnavailableException.
                admin.PersistTechnician(session, technician, LicenseTypeValue.Demo);
                session.SaveChanges();
            });
            return technician;
        }

        /// <summary>
        /// Writes a licence type straight into the database (the component cannot grant one).
        /// </summary>
        private static void WriteLicense(int technicianId, LicenseTypeValue value)
        {
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // The subquery maps the enum's integer to the LicenseType row's Id. EF Core's
                // ExecuteSqlRaw turns {0} and {1} into parameters, and the statement runs at once,
                // so no SaveChanges is needed.
                session.Context.Database.ExecuteSqlRaw(
                    "UPDATE STAF SET LicenseTypeId = (SELECT Id FROM LicenseType WHERE Value = {0}) WHERE ID = {1}", (int)value, technicianId);
            });
        }

        /// <summary>
        /// Reads the licence in a fresh session, so the result shows what the database holds and
        /// not a cached instance. The local is written by the delegate and returned afterwards.
        /// </summary>
        private static LicenseTypeValue StoredLicense(int technicianId)
        {
            LicenseTypeValue value = LicenseTypeValue.None;
            InSession(delegate(AdminComponent admin, DBSession session) { value = admin.GetTechnician(session, (object)technicianId).LicenseType.Value; });
            return value;
        }

        [Fact]
        public void TechniciansAreStoredUnderDemoLicencesAndFound()
        {
            // The "N" format gives 32 hex digits without hyphens, so the tag can go straight into
            // logins and SIDs.
            string tag = Guid.NewGuid().ToString("N");
            Technician technician = NewTechnician(tag);
            // The "o" prefix still leaves the name ending in the tag: "Tech o<tag>". That lets the
            // wildcard search below match both technicians, and gives a second Id for the
            // duplicate checks.
            Technician other = NewTechnician("o" + tag);
            Policy group = new Policy();
            group.Name = "Group " + tag;
            group.IsPublic = true;
            // The member is only stored later, inside a session, after it has been put into the
            // group.
            Technician member = new Technician();
            member.Name = "Member " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Saved in its own step so that group.Id is set and the policy can be found by
                // name in the next session.
                admin.CreatePolicy(session, group);
                session.SaveChanges();
            });
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // The member is added to the policy's Technicians before it is persisted. The
                // check on Policy.Id below confirms that this link is what gets stored.
                admin.GetPolicy(session, group.Name).Technicians.Add(member);
                admin.PersistTechnician(session, member, LicenseTypeValue.Demo);
                session.SaveChanges();
            });
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Equal(group.Id, admin.GetTechnician(session, (object)member.Id).Policy.Id);
                Assert.Throws<LicenseUnavailableException>(() => admin.PersistTechnician(session, new Technician(), LicenseTypeValue.Named));
                Assert.Throws<LicenseUnavailableException>(() => admin.PersistTechnician(session, new Technician(), LicenseTypeValue.Concurrent));

                Technician stored = admin.GetTechnician(session, (object)technician.Id);
                Assert.Equal(LicenseTypeValue.Demo, stored.LicenseType.Value);
                // A technician stored without a policy is expected to land in the default policy.
                Assert.Equal(admin.GetDefaultPolicy(session).Id, stored.Policy.Id);
                TechnicianInfo info = admin.GetTechnicianInfo(session, technician.Id);
                Assert.Equal(technician.Name, info.Name);
                // Assert.Same requires Convert to return the very instance already loaded in this
                // session, not a copy.
                Assert.Same(stored, admin.Convert(session, info));
                // "TECH " against the stored "Tech " checks that name lookup ignores case.
                Assert.Same(stored, admin.GetTechnicianByName(session, "TECH " + tag));
                Assert.Single(admin.FindTechniciansByName(session, "tech " + tag));
                // The asterisk is a wildcard. "Tech *<tag>" matches "Tech <tag>" with an empty run
                // and "Tech o<tag>" with "o", so the count is 2.
                Assert.Equal(2, admin.FindTechnicianInfosByName(session, "Tech *" + tag).Count);
                Assert.Same(stored, admin.GetTechnicianByLogin(session, "tech" + tag));
                Assert.Single(admin.FindTechniciansByLogin(session, "tech" + tag));
                Assert.Equal(info, admin.GetTechnicianInfoByLogin(session, "tech" + tag));
                // A lower-case "dom" against the stored "DOM" checks that domain-user lookup
                // ignores case.
                Assert.Same(stored, admin.GetTechnicianByDomainUser(session, "dom\\tech" + tag));
                Assert.Single(admin.FindTechniciansByDomainUser(session, "DOM\\tech" + tag));
                Assert.Same(stored, admin.GetTechnicianBySID(session, "S-2-" + tag));
                Assert.Single(admin.FindTechniciansBySID(session, "S-2-" + tag));
                Assert.Contains(stored, admin.GetAllTechnicians(session));
                Assert.Contains(info, admin.GetAllTechnicianInfos(session));
                Assert.Single(admin.GetTechnicians(session, new DepartmentInfo("Dept " + tag)));
                // EmailAddress was set in NewTechnician, so this technician belongs in the
                // with-email list.
                Assert.Contains(stored, admin.FindTechniciansWithEmail(session));
            });

            // A technician read in an earlier session is stored again: the technicians of its policy that came
            // along hold their own licence-type instances.
            TechnicianCollection all = null;
            // The collection is read in one session and changed outside it. The next step persists
            // an instance its session never loaded.
            InSession(delegate(AdminComponent admin, DBSession session) { all = admin.GetAllTechnicians(session); });
            Technician loaded = all.Single(t => t.Id == technician.Id);
            loaded.Title = "Changed " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // The test expects this detached technician, together with whatever came along
                // with it, to be stored again without error and with the new title.
                admin.PersistTechnician(session, loaded, LicenseTypeValue.Demo);
                session.SaveChanges();
            });
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Equal(loaded.Title, admin.GetTechnician(session, (object)technician.Id).Title);
            });

            // These checks take no session, so one component is opened directly for all of them.
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                // An id of 0 stands for a technician not yet stored, so any existing holder of the
                // name counts as a duplicate.
                Assert.True(admin.IsDuplicateTechnicianName(technician.Name, 0));
                // Passing the holder's own Id excludes that row, so the technician is not a
                // duplicate of itself.
                Assert.False(admin.IsDuplicateTechnicianName(technician.Name, technician.Id));
                // A different technician's Id does not exclude the holder, so the name still
                // counts as taken.
                Assert.True(admin.IsDuplicateTechnicianName(technician.Name, other.Id));
                Assert.False(admin.IsDuplicateTechnicianName("", 0));
                Assert.True(admin.IsDuplicateTechnicianLogin(technician.Login, 0));
                Assert.False(admin.IsDuplicateTechnicianLogin(technician.Login, technician.Id));
                Assert.True(admin.IsDuplicateTechnicianLogin(technician.Login, other.Id));
                Assert.False(admin.IsDuplicateTechnicianLogin(null, 0));
                string value;
                // The SID set in NewTechnician leads back to its domain user, and below to its
                // login.
                Assert.True(admin.TryGetTechnicianDomainUserBySid("S-2-" + tag, out value));
                Assert.Equal("DOM\\tech" + tag, value);
                Assert.True(admin.TryGetTechnicianLoginBySid("S-2-" + tag, out value));
                Assert.Equal("tech" + tag, value);
                // "S-9-" belongs to no stored row, so the lookup reports false.
                Assert.False(admin.TryGetTechnicianLoginBySid("S-9-" + tag, out value));
            }
        }

        /// <summary>
        /// Deletes two technicians, one alone in a private policy and one in the default policy. It
        /// expects the private policy to go with its owner and the default policy to stay.
        /// </summary>
        [Fact]
        public void DeletingATechnicianTakesOnlyAPrivatePolicyAlong()
        {
            string tag = Guid.NewGuid().ToString("N");
            Technician inDefault = NewTechnician("d" + tag);
            Technician owner = new Technician();
            owner.Name = "Owner " + tag;
            Policy privatePolicy = new Policy();
            // IsPublic is left unset here, unlike the group in the first test, which sets it to
            // true.
            privatePolicy.Name = "Private " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                admin.CreatePolicy(session, privatePolicy);
                // The owner is stored and saved first. Only then is it added to the policy's
                // Technicians and saved again.
                admin.PersistTechnician(session, owner, LicenseTypeValue.Demo);
                session.SaveChanges();
                privatePolicy.Technicians.Add(owner);
                session.SaveChanges();
            });
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                admin.DeleteTechnician(session, admin.GetTechnician(session, (object)owner.Id));
                admin.DeleteTechnician(session, admin.GetTechnician(session, (object)inDefault.Id));
                session.SaveChanges();
            });
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Null(admin.GetTechnician(session, (object)owner.Id));
                Assert.Null(admin.GetTechnician(session, (object)inDefault.Id));
                // The private policy is expected to be deleted along with its owner.
                Assert.Null(admin.GetPolicy(session, (object)privatePolicy.Id));
                // Deleting a member of the default policy must leave that policy in place.
                Assert.NotNull(admin.GetDefaultPolicy(session));
            });
        }

        [Fact]
        public void LoginSessionsAndLicenceChanges()
        {
            string tag = Guid.NewGuid().ToString("N");
            Technician technician = NewTechnician(tag);
            Technician unlicensed = NewTechnician("n" + tag);
            // Puts this technician on the None licence so the batch below has something to change.
            WriteLicense(unlicensed.Id, LicenseTypeValue.None);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Technician stored = admin.GetTechnician(session, (object)technician.Id);
                Assert.False(admin.IsTechnicianLoggedIn(session, stored));
                // A UserSession row added directly is what makes the technician count as logged
                // in.
                session.Context.Add(new UserSession { TechnicianId = technician.Id });
                session.SaveChanges();
                Assert.True(admin.IsTechnicianLoggedIn(session, stored));
                Assert.Contains(stored, admin.GetAllLoggedInTechnicians(session));
                // The unlicensed technician has no UserSession row, so it must be missing from the
                // logged-in list.
                Assert.DoesNotContain(admin.GetTechnician(session, (object)unlicensed.Id), admin.GetAllLoggedInTechnicians(session));

                Assert.True(admin.IsTechnicianLicenseAvailable(session, stored, LicenseTypeValue.Demo));
                Assert.False(admin.IsTechnicianLicenseAvailable(session, stored, LicenseTypeValue.Named));
                Assert.False(admin.IsTechnicianLicenseAvailable(session, stored, LicenseTypeValue.Concurrent));
                // Setting the Demo licence the technician already has is accepted, while Named is
                // refused.
                admin.SetLicenseType(session, stored, LicenseTypeValue.Demo);
                Assert.Throws<LicenseUnavailableException>(() => admin.SetLicenseType(session, stored, LicenseTypeValue.Named));
            });

            IdCollection ids = new IdCollection();
            ids.Add(unlicensed.Id);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                IdCollection notEnough, unknown;
                // A change to Demo succeeds for every id, so neither out list gets an entry.
                admin.ChangeTechnicianLicenseTypeInBatch(session, ids, LicenseTypeValue.Demo, out notEnough, out unknown);
                Assert.Empty(notEnough);
                Assert.Empty(unknown);
                // Named is refused for lack of seats, so the id lands in notEnough.
                admin.ChangeTechnicianLicenseTypeInBatch(session, ids, LicenseTypeValue.Named, out notEnough, out unknown);
                Assert.Equal(new int[] { unlicensed.Id }, notEnough.ToArray());
            });
            // The failed Named batch left the Demo licence that the first batch set.
            Assert.Equal(LicenseTypeValue.Demo, StoredLicense(unlicensed.Id));

            // A technician who already holds a Named seat keeps it available to himself.
            WriteLicense(unlicensed.Id, LicenseTypeValue.Named);
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.True(admin.IsTechnicianLicenseAvailable(session, admin.GetTechnician(session, (object)unlicensed.Id), LicenseTypeValue.Named));
            });
        }

        /// <summary>
        /// Snapshots the allocated counts, adds one holder of each licence type and expects each
        /// count to rise by exactly one.
        /// </summary>
        [Fact]
        public void LicenceCountsFollowTheStoredRows()
        {
            string tag = Guid.NewGuid().ToString("N");
            Technician named = NewTechnician("n" + tag);
            Technician concurrent = NewTechnician("c" + tag);
            // GetAllocatedLicenseCount takes no session, so this one component serves both
            // snapshots while InSession does the writes.
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                LicenseTypeValue[] values = { LicenseTypeValue.Named, LicenseTypeValue.Concurrent, LicenseTypeValue.TechConcurrentLoggedIn, LicenseTypeValue.EndUser };
                // The two snapshots follow the order of values, so they can be compared position
                // by position.
                int[] before = values.Select(v => admin.GetAllocatedLicenseCount(v)).ToArray();

                WriteLicense(named.Id, LicenseTypeValue.Named);
                WriteLicense(concurrent.Id, LicenseTypeValue.Concurrent);
                User user = new User();
                user.FullName = "Licensed " + tag;
                // Setting the private field through reflection gives the user a self-service seat,
                // which should add one EndUser allocation.
                typeof(User).GetField("_selfServiceIsLicensed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(user, true);
                InSession(delegate(AdminComponent a, DBSession session)
                {
                    a.PersistUser(session, user);
                    // Both technicians get a session row, yet TechConcurrentLoggedIn is expected
                    // to rise by only one. So only the session of the Concurrent holder should
                    // count.
                    session.Context.Add(new UserSession { TechnicianId = concurrent.Id });
                    session.Context.Add(new UserSession { TechnicianId = named.Id });
                    session.SaveChanges();
                });

                int[] after = values.Select(v => admin.GetAllocatedLicenseCount(v)).ToArray();
                // For example, counts of [3, 1, 0, 5] before must read [4, 2, 1, 6] after.
                Assert.Equal(before.Select(c => c + 1).ToArray(), after);
                foreach (LicenseTypeValue value in values)
                {
                    // The test expects no free seats of any of these types, which matches the
                    // refusals of Named and Concurrent elsewhere.
                    Assert.Equal(0, admin.GetAvailableLicenseCount(value));
                }
            }
        }

        [Fact]
        public void ListsForAdministratorsOnly()
        {
            string tag = Guid.NewGuid().ToString("N");
            Technician technician = NewTechnician(tag);
            Location location = new Location();
            location.Name = "Loc " + tag;
            Department department = new Department();
            department.Name = "Dept " + tag;
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                admin.CreateLocation(session, location);
                admin.CreateDepartment(session, department);
                session.SaveChanges();
            });
            // These credentials pass false as the second argument, where the shared Credentials
            // pass true.
            SecurityCredentials notAdmin = new SecurityCredentials("Someone " + tag, false);
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                Assert.Contains(admin.GetAllTechnicianInfos(Credentials), i => i.Id == technician.Id);
                Assert.Contains(admin.GetAllLocationInfos(Credentials), i => i.Id == location.Id);
                Assert.Contains(admin.GetAllDepartmentInfos(Credentials), i => i.Id == department.Id);
                Assert.Empty(admin.GetAllTechnicianInfos(notAdmin));
                Assert.Empty(admin.GetAllLocationInfos(notAdmin));
                Assert.Empty(admin.GetAllDepartmentInfos(notAdmin));
                // Null credentials are expected to yield an empty list, just as a
                // non-administrator does.
                Assert.Empty(admin.GetAllLocationInfos((SecurityCredentials)null));
            }
        }
    }
}
