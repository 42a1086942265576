/*
 * Writes two system log messages through SystemLogHelper and reads them back through the
 * administration component. One message has a single parameter and no details; the other has two
 * parameters and a details text. Their ids are found by a direct query on the session's context.
 * Each message is then loaded by id and its fields are compared with the values written, including
 * a time inside the window around the writes.
 */
using System;
using System.Linq;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemLog;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class SystemLogTests
    {
        [Fact]
        public void MessagesAreStoredAndReadBack()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The UTC timestamps taken before and after the writes bound the time each message
            // must carry.
            DateTime before = DateTime.UtcNow;
            SystemLogHelper.Create(Context.Import, EventType.Warning, 7062, 7092, "user " + tag);
            SystemLogHelper.Create(Context.DirectoryImporter, EventType.Error, 7112, 7113, new string[] { "tech " + tag, "b" }, "report " + tag);
            DateTime after = DateTime.UtcNow;

            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                DBSession session = DBSession.OpenNew(Credentials);
                try
                {
                    using (session = session.Connect())
                    {
                        // Single fails the test if the tag matches no message or more than one.
                        int first = session.Context.Set<SystemLogMessage>().Single(m => m.Parameters.Contains("user " + tag)).Id;
                        int second = session.Context.Set<SystemLogMessage>().Single(m => m.Details == "report " + tag).Id;
                        // Clearing the change tracker makes the component load the messages from
                        // the database instead of reusing the instances the queries just tracked.
                        session.Context.ChangeTracker.Clear();

                        SystemLogMessage message = admin.GetSystemLogMessage(session, first);
                        Assert.Equal(Context.Import, message.Context);
                        Assert.Equal(EventType.Warning, message.EventType);
                        Assert.Equal(7062, message.MetadataId);
                        Assert.Equal(7092, message.DetailsMetadataId);
                        Assert.Equal(new[] { "user " + tag }, message.Parameters);
                        // The overload without a details string stores null details.
                        Assert.Null(message.Details);
                        Assert.InRange(message.Time, before, after);

                        message = admin.GetSystemLogMessage(session, second);
                        Assert.Equal(Context.DirectoryImporter, message.Context);
                        Assert.Equal(EventType.Error, message.EventType);
                        Assert.Equal(7112, message.MetadataId);
                        Assert.Equal(7113, message.DetailsMetadataId);
                        Assert.Equal(new[] { "tech " + tag, "b" }, message.Parameters);
                        Assert.Equal("report " + tag, message.Details);
                        Assert.InRange(message.Time, before, after);
                    }
                }
                finally
                {
                    session.Close();
                }
            }
        }
    }
}
