/*
 * Runs the asynchronous searches for departments, locations, users and technicians and checks
 * their result tables. Each search returns a SearchHandler. Results polls it until it completes,
 * then reads the first table through a results method that takes the same handler. The tests store
 * tagged records, then check which keys come back for one term, two terms and no match, and also
 * check the column layout. Further cases cover reading results before completion, filtering user
 * ids out, and reading technician results with or without the caller's credentials.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;

using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Polls the handler for up to 30 seconds; if the search has not completed by then, the
        /// test fails instead of reading partial results.
        /// </summary>
        private static DataTable Results(SearchHandler handler, Func<SearchHandler, DataSet> read)
        {
            Assert.True(SpinWait.SpinUntil(() => handler.IsCompleted, 30000));
            return read(handler).Tables[0];
        }

        /// <summary>
        /// Takes the first column as the int key and sorts it, so the order the search returns rows
        /// in does not matter.
        /// </summary>
        private static int[] Keys(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r[0]).OrderBy(k => k).ToArray();
        }

        /// <summary>
        /// The login is built from the tag argument, so two users stored with different tags get
        /// different logins.
        /// </summary>
        private static int StoreUser(AdminComponent admin, DBSession session, string fullName, string tag)
        {
            User user = new User();
            user.FullName = fullName;
            user.Login = "login" + tag;
            user.EmployeeId = "E1";
            admin.CreateUser(session, user);
            return user.Id;
        }

        private static int StoreTechnician(AdminComponent admin, DBSession session, string name, string tag)
        {
            Technician technician = new Technician();
            technician.Name = name;
            technician.Login = "tlogin" + tag;
            technician.Extension = "42";
            // Every stored technician gets a demo licence type; the save right after makes it a
            // committed row before the id is read.
            admin.PersistTechnician(session, technician, LicenseTypeValue.Demo);
            session.SaveChanges();
            return technician.Id;
        }

        // A one-term search finds both records, a two-term search only the one holding both terms, no match an empty table.
        private static void CheckSearch(Func<string, SearchHandler> search, Func<SearchHandler, DataSet> read, string tag, int alpha, int beta)
        {
            // For departments, tag alone matches "Alpha <tag>" by name and "Beta" by its number,
            // so both keys come back.
            Assert.Equal(new[] { alpha, beta }.OrderBy(k => k), Keys(Results(search(tag), read)));
            // The doubled space and the upper case still give the two terms "alpha" and the tag,
            // and only the alpha record holds both.
            Assert.Equal(new[] { alpha }, Keys(Results(search("ALPHA  " + tag), read)));
            // "none" joined to the tag forms one term that no record holds, so even the "alpha"
            // term cannot produce a row.
            Assert.Empty(Results(search("alpha none" + tag), read).Rows);
        }

        [Fact]
        public void EveryKindIsSearchedByAllTerms()
        {
            string tag = Guid.NewGuid().ToString("N");
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Department department = new Department();
                department.Name = "Alpha " + tag;
                // The beta department carries the tag only in its number, so the search has to
                // cover that field as well as the name.
                int deptAlpha = (int)admin.CreateDepartment(session, department);
                department = new Department();
                department.Name = "Beta";
                department.Number = tag;
                int deptBeta = (int)admin.CreateDepartment(session, department);
                Location location = new Location();
                location.Name = "Alpha ÉTAGE " + tag;
                int locAlpha = (int)admin.CreateLocation(session, location);
                location = new Location();
                location.Name = "Beta " + tag;
                int locBeta = (int)admin.CreateLocation(session, location);
                // The alpha user carries the tag only inside its login, so a match means logins
                // are searched by substring.
                int userAlpha = StoreUser(admin, session, "Alpha User", tag);
                int userBeta = StoreUser(admin, session, "Beta User " + tag, "b" + tag);
                int techAlpha = StoreTechnician(admin, session, "Alpha Tech " + tag, tag);
                int techBeta = StoreTechnician(admin, session, "Beta Tech " + tag, "b" + tag);
                session.SaveChanges();

                CheckSearch(t => admin.SearchDepartments(session, t), h => admin.GetDepartmentSearchResults(session, h), tag, deptAlpha, deptBeta);
                CheckSearch(t => admin.SearchLocations(session, t), h => admin.GetLocationSearchResults(session, h), tag, locAlpha, locBeta);
                // Case is ignored beyond ASCII too.
                Assert.Equal(new[] { locAlpha }, Keys(Results(admin.SearchLocations(session, "étage " + tag), h => admin.GetLocationSearchResults(session, h))));
                CheckSearch(t => admin.SearchUsers(session, t), h => admin.GetUserSearchResults(session, h), tag, userAlpha, userBeta);
                // Technician results are read with the credentials instead of the session.
                CheckSearch(t => admin.SearchTechnicians(session, t), h => admin.GetTechnicianSearchResults(Credentials, h), tag, techAlpha, techBeta);

                // Only the alpha user holds both terms, so the single row is that user.
                DataRow user = Results(admin.SearchUsers(session, "alpha " + tag), h => admin.GetUserSearchResults(session, h)).Rows[0];
                Assert.Equal(new[] { "USERID", "FULLNAME", "TITLE", "PHONE", "EMAILADDR", "FAX", "DEPT_NUM", "DEPT", "LOCATION", "USERDEF_1", "USERDEF_2", "LOGIN", "EMPLOYEE_ID" },
                    user.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("Alpha User", user["FULLNAME"]);
                Assert.Equal("login" + tag, user["LOGIN"]);
                Assert.Equal("E1", user["EMPLOYEE_ID"]);
                // The title was never set, so the table holds DBNull rather than an empty string.
                Assert.Equal(DBNull.Value, user["TITLE"]);
                DataRow technician = Results(admin.SearchTechnicians(session, "alpha " + tag), h => admin.GetTechnicianSearchResults(Credentials, h)).Rows[0];
                Assert.Equal(new[] { "ID", "NAME", "TITLE", "PHONE", "EXT", "DEPT", "DEPT_NUM", "EMAILADDR", "FAX", "LOGIN" },
                    technician.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal("42", technician["EXT"]);
                Assert.Equal("tlogin" + tag, technician["LOGIN"]);
            });
        }

        /// <summary>
        /// A handler that never ran a search gives null from every results method.
        /// </summary>
        [Fact]
        public void ResultsAreNullUntilTheSearchCompletes()
        {
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                Assert.Null(admin.GetDepartmentSearchResults(session, new SearchHandler(Credentials)));
                Assert.Null(admin.GetLocationSearchResults(session, new SearchHandler(Credentials)));
                Assert.Null(admin.GetUserSearchResults(session, new SearchHandler(Credentials)));
                Assert.Null(admin.GetTechnicianSearchResults(Credentials, new SearchHandler(Credentials)));
            });
        }

        [Fact]
        public void UserResultsLeaveOutFilteredIds()
        {
            string tag = Guid.NewGuid().ToString("N");
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                int first = StoreUser(admin, session, "First " + tag, tag);
                int second = StoreUser(admin, session, "Second " + tag, "b" + tag);
                session.SaveChanges();

                SearchHandler handler = admin.SearchUsers(session, tag);
                IdCollection filteredOut = new IdCollection();
                filteredOut.Add(first);
                // The same completed handler is read twice; only the first read names an id to
                // leave out, so the first user is dropped from that read alone.
                Assert.Equal(new[] { second }, Keys(Results(handler, h => admin.GetUserSearchResults(session, h, filteredOut))));
                // An empty filter collection leaves both users in place.
                Assert.Equal(new[] { first, second }, Keys(Results(handler, h => admin.GetUserSearchResults(session, h, new IdCollection()))));
            });
        }

        /// <summary>
        /// Reading technician results with no credentials argument must give the same key and the
        /// same row values as reading them with the caller's credentials.
        /// </summary>
        [Fact]
        public void TechnicianResultsUnderComponentCredentialsMatchCallerResults()
        {
            string tag = Guid.NewGuid().ToString("N");
            InSession(delegate(AdminComponent admin, DBSession session)
            {
                int id = StoreTechnician(admin, session, "Component " + tag, tag);

                SearchHandler handler = admin.SearchTechnicians(session, tag);
                DataTable component = Results(handler, h => admin.GetTechnicianSearchResults(h));
                DataTable caller = Results(handler, h => admin.GetTechnicianSearchResults(Credentials, h));
                Assert.Equal(new[] { id }, Keys(component));
                Assert.Equal(caller.Rows[0].ItemArray, component.Rows[0].ItemArray);
            });
        }
    }
}
