/*
 * Checks the component's queries over grid views, attachment records and guided-task logs. Each
 * test stores and queries inside one InSession call, and the Assert.Same checks expect the queries
 * to return the very instances just stored. Random owner and technician ids from UniqueId, and
 * names carrying a Guid, keep rows from other runs out of every filter. The guided-task test
 * resets progress through a separate component instance and then verifies the reset in a new
 * session.
 */
using System;
using System.Linq;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class GridViewTests
    {
        private static int UniqueId()
        {
            // Reads the first four bytes of a new Guid as an int, and the mask clears the sign
            // bit, so the result lies in 0..int.MaxValue; for example, 0x80000005 becomes 5.
            return BitConverter.ToInt32(Guid.NewGuid().ToByteArray(), 0) & int.MaxValue;
        }

        private static GridView NewView(string gridKey, string name, string type, int? technicianId, int displayOrder)
        {
            GridView view = new GridView();
            view.GridKey = gridKey;
            view.Name = name;
            view.Type = type;
            view.TechnicianId = technicianId;
            view.DisplayOrder = displayOrder;
            return view;
        }

        [Fact]
        public void GridViewsAreFoundByKeyTypeAndTechnician()
        {
            string asset = "Asset" + Guid.NewGuid().ToString("N");
            // The hardware-tree lookups below receive only the asset prefix and are still expected
            // to find views stored under this full key.
            string key = asset + "HardwareTab.XtraTreeList";
            string name = "View " + asset;
            int technician = UniqueId();
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Created with DisplayOrder 2 before 1, so the ordering check below tests display
                // order rather than insertion order.
                GridView second = admin.CreateAndLoadGridView(session, NewView(key, name, "System", null, 2));
                GridView first = admin.CreateAndLoadGridView(session, NewView(key, name, "System", null, 1));
                GridView own = admin.CreateAndLoadGridView(session, NewView(key, name, "Local", technician, 0));
                GridView other = admin.CreateAndLoadGridView(session, NewView(key, name, "Local", technician + 1, 0));
                Assert.NotEqual(0, own.Id);

                // System views with no technician come back ordered by DisplayOrder, and only the
                // requested technician's Local view matches.
                Assert.Equal(new[] { first, second }, admin.FindGridViews(session, key, "System", null));
                Assert.Equal(new[] { own }, admin.FindGridViews(session, key, "Local", technician));
                Assert.Equal(new[] { own }, admin.FindHardwareTreeViews(session, asset, technician));
                // A tree view is found by id when it is the technician's own view or a System
                // view; another technician's view yields null.
                Assert.Same(own, admin.FindHardwareTreeView(session, asset, technician, own.Id));
                Assert.Same(first, admin.FindHardwareTreeView(session, asset, technician, first.Id));
                Assert.Null(admin.FindHardwareTreeView(session, asset, technician, other.Id));
                // The test expects the System view with DisplayOrder 1 as the default.
                Assert.Same(first, admin.GetDefaultHardwareTreeView(session, asset));
                Assert.Same(first, admin.GetDefaultGridView(session, key));
                // Searching by name returns the technician's own view plus the System views, but
                // not the other technician's view. OrderBy makes the comparison independent of the
                // returned order.
                Assert.Equal(new[] { own, first, second }, admin.FindTechnicianGridViews(session, name, technician).OrderBy(v => v.DisplayOrder));

                admin.DeleteGridView(session, other);
                // Saved before querying so the deletion is visible to FindGridViews.
                session.SaveChanges();
                Assert.Empty(admin.FindGridViews(session, key, "Local", technician + 1));
            });
        }

        [Fact]
        public void AttachmentsAreListedForTheirOwnerOnly()
        {
            int owner = UniqueId();
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                // Each pair is (OwnerTypeId, OwnerId): two records for type 1 and one for type 2
                // belong to the owner, and one belongs to another owner. That gives counts of 2
                // and 1.
                foreach (int[] ownerOfRecord in new[] { new[] { 1, owner }, new[] { 1, owner }, new[] { 2, owner }, new[] { 1, owner + 1 } })
                {
                    BaseAttachment attachment = new BaseAttachment();
                    attachment.OwnerTypeId = ownerOfRecord[0];
                    attachment.OwnerId = ownerOfRecord[1];
                    session.Context.Add(attachment);
                }
                session.SaveChanges();

                Assert.Equal(2, admin.FindAttachments(session, 1, owner).Count);
                Assert.Single(admin.FindAttachments(session, 2, owner));
            });
        }

        private static GuidedTaskLog NewLog(int technicianId, int taskId, DateTime logDate)
        {
            GuidedTaskLog log = new GuidedTaskLog();
            log.TechnicianId = technicianId;
            log.TaskId = taskId;
            log.LogDate = logDate;
            return log;
        }

        [Fact]
        public void GuidedTaskLogsAreReadPerTechnicianAndReset()
        {
            int technician = UniqueId();
            // One captured time keeps all the offsets consistent with each other.
            DateTime now = DateTime.Now;
            GuidedTaskLog firstStep = NewLog(technician, 1, now.AddHours(-2));
            GuidedTaskLog lastStep = NewLog(technician, 1, now.AddHours(-1));
            GuidedTaskLog otherTask = NewLog(technician, 2, now.AddHours(-3));
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                foreach (GuidedTaskLog log in new[] { firstStep, lastStep, otherTask, NewLog(technician + 1, 1, now) })
                {
                    admin.PersistGuidedTaskLog(session, log);
                }
                session.SaveChanges();

                Assert.Same(lastStep, admin.GetGuidedTaskLog(session, lastStep.Id));
                // Per task, only the latest log is expected: for task 1 the log from 1 hour ago
                // beats the one from 2 hours ago, and task 2 has a single log.
                Assert.Equal(new[] { lastStep, otherTask }, admin.GetGuidedTaskLogsByTechnicianId(session, technician).OrderBy(l => l.TaskId));
                // Unlike the per-task query, this returns every log for the technician: 3 here.
                Assert.Equal(3, admin.GetAllGuidedTaskLogsByTechnicianId(session, technician).Count);
            });

            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                // The reset runs outside the session, and its effect is checked in a new one.
                admin.ResetGuidedTaskProgressForTechnician(Credentials, technician);
            }
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Empty(admin.GetAllGuidedTaskLogsByTechnicianId(session, technician));
                // The other technician's log survives the reset.
                Assert.Single(admin.GetAllGuidedTaskLogsByTechnicianId(session, technician + 1));
            });
        }
    }
}
