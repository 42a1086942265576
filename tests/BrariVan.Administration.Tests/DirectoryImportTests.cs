/*
 * Exercises the directory import against the configured directory locations and checks what it
 * stores and logs. Most checks bypass ImportDirectoryData and call RunLocation instead.
 * RunLocation drives a reader for one location, sends each directory object through
 * EntityImporter.Process, and keeps the per-path results and the counters in a
 * DirectoryImportState. Log checks first capture the highest system-log id, then read only newer
 * messages with a given metadata id, so entries from earlier runs cannot match.
 * RemoveShippedRecords deletes what earlier runs stored, so the first import creates those records
 * again. The search and schema tests only read the directory, and the search test checks that the
 * user count is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Business.Administration;
using BrariVan.Business.Administration.BasicAdministrationImpl;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.SystemLog;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class DirectoryImportTests
    {
        // Entries of stubs/Directory/corp.ldif (the Active Directory location "Corp").
        private const string CorpBase = ",DC=corp,DC=example,DC=test";
        /// <summary>
        /// Equals SidPrefix followed by the first entry of CorpSids; the tests use both forms to
        /// address the same user.
        /// </summary>
        private const string AliceSid = "S-1-5-21-3623811015-3361044348-30300820-1101";
        private const string SidPrefix = "S-1-5-21-3623811015-3361044348-30300820-";
        /// <summary>
        /// Relative ids appended to SidPrefix to form the full SIDs of the directory's users;
        /// RemoveShippedRecords deletes any user stored under each of them.
        /// </summary>
        private static readonly string[] CorpSids = { "1101", "1102", "1103", "1104", "1900", "1201" };
        /// <summary>
        /// Names the import creates; removing them beforehand lets the Assert.Single name lookups
        /// see exactly the record a single run made.
        /// </summary>
        private static readonly string[] ShippedDepartments = { "Sales", "Finance", "General", "IT", "Purchasing" };
        private static readonly string[] ShippedLocations = { "Head Office", "Branch North" };

        private static DirectoryLocation GetLocation(DirectoryType type)
        {
            // First throws InvalidOperationException when no configured location has the requested
            // type.
            return DirectoryImportManager.GetAllDirectoryLocations().First(l => l.DirectoryType == type);
        }

        private static int LastLogId()
        {
            int last = 0;
            // Casting to int? makes Max return null on an empty log table instead of throwing, and
            // ?? turns that into 0, so LogSince then sees every message.
            InSession((admin, session) => last = session.Context.Set<SystemLogMessage>().Select(m => (int?)m.Id).Max() ?? 0);
            return last;
        }

        private static List<SystemLogMessage> LogSince(int lastId, int metadataId)
        {
            List<SystemLogMessage> messages = null;
            // ToList runs the query inside the callback; only the finished list leaves through the
            // captured variable.
            InSession((admin, session) => messages = session.Context.Set<SystemLogMessage>()
                .Where(m => m.Id > lastId && m.MetadataId == metadataId).ToList());
            return messages;
        }

        private static int CountUsers()
        {
            int count = 0;
            // Used as a before/after count to show that an operation stored no users.
            InSession((admin, session) => count = admin.GetAllUsers(session).Count);
            return count;
        }

        // Records earlier runs left behind, so that this run creates them again.
        private static void RemoveShippedRecords()
        {
            // Every match of each name or SID is deleted, duplicates included. A single
            // SaveChanges at the end commits all the deletions together.
            InSession((admin, session) =>
            {
                foreach (string sid in CorpSids)
                    foreach (User user in admin.FindBySID(session, SidPrefix + sid))
                        admin.DeleteUser(session, user);
                foreach (string name in new[] { "Tom Tanner", "Tina Tran" })
                    foreach (Technician technician in admin.FindTechniciansByName(session, name))
                        admin.DeleteTechnician(session, technician);
                foreach (string name in ShippedDepartments)
                    foreach (Department department in admin.FindDepartmentsByName(session, name))
                        admin.DeleteDepartment(session, department);
                // The Backup Service user is found by full name because the service-account run
                // stores it keyed on the NT account, without a SID. The Single lookup in the main
                // test needs exactly one such user.
                foreach (User user in admin.GetAllUsers(session).Where(u => u.FullName == "Backup Service"))
                    admin.DeleteUser(session, user);
                foreach (string name in ShippedLocations)
                    foreach (Location location in admin.FindLocationsByName(session, name))
                        admin.DeleteLocation(session, location);
                session.SaveChanges();
            });
        }

        // What ImportDirectoryData's loop body does for one location once the connector licence check has passed.
        private static DirectoryImportState RunLocation(DirectoryLocation location, Dictionary<string, DirectoryObjectProcessResult> results)
        {
            // A fresh state per call starts every counter and value map at zero, so a second run's
            // counts do not include the first run's.
            DirectoryImportState state = new DirectoryImportState();
            try
            {
                // The flat domain name is looked up only when the name is to be prepended. It
                // produces account names such as CORP\aarcher.
                if (location.DirectoryType == DirectoryType.ActiveDirectory && location.ShouldPrependDomainName)
                    state.FlatDomainName = DirectorySearchHelper.GetFlatDomainName(location.Location);
                // Field mappings are validated before any reader exists. An invalid key column
                // therefore throws here, lands in the catch, and leaves the results dictionary
                // untouched.
                DirectoryImportManager.ValidateFieldMappings(location);
                state.ScriptText = DirectoryImportManager.LoadScriptText(location);
                using (DirectoryImporterCache importerCache = new DirectoryImporterCache(Credentials))
                using (DirectoryReaderBase reader = DirectoryImportManager.CreateReader(location))
                {
                    // The state's Cache must be set to the cache before Import runs; the same
                    // state object reaches the handler as args.State.
                    state.Cache = importerCache;
                    reader.ClientRequestState = state;
                    // The cache is initialised from the reader's location before Import raises any
                    // SynchronizeOne event.
                    importerCache.Initialize(reader.DirectoryLocation);
                    // The handler stores each result under the object's path. The dictionary
                    // indexer overwrites an earlier entry for that path, so a dictionary shared
                    // across runs keeps only the latest result. Checkpoint items are flagged to
                    // UpdateImportStateResult.
                    reader.SynchronizeOne += delegate(ImportArgs args)
                    {
                        DirectoryImportState s = (DirectoryImportState)args.State;
                        DirectoryObjectProcessResult result = EntityImporter.Process(Credentials, args.Reader, args.DirectoryObject, s);
                        results[args.DirectoryObject.Path] = result;
                        DirectoryImportManager.UpdateImportStateResult(s, result, args.DirectoryObject.ItemType == ItemType.Checkpoint);
                    };
                    reader.Import();
                }
            }
            catch (Exception e)
            {
                // Any exception from validation, reading or processing is logged with the
                // location, the user object class, the user name (or an empty string when it is
                // null) and the exception report.
                SystemLogHelper.Create(Context.BrariVan, EventType.Error, 7057, 7088, location.Location,
                                       location.GetUserObjectClass(), location.UserName ?? "", ErrorUtility.GetExceptionReport(e));
            }

            // The results are logged even after a failure, so an aborted location still logs
            // counts, all zero, from the fresh state.
            DirectoryImportManager.LogImportResults(location, state, false);
            return state;
        }

        [Fact]
        public void ImportThroughTheComponentSkipsEveryUnlicensedLocation()
        {
            // The baseline is captured before the import, so only messages written by this test
            // are examined.
            int lastLogId = LastLogId();
            int users = CountUsers();
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                // Both values of the flag are tried, and neither may attempt a location.
                admin.ImportDirectoryData(false);
                admin.ImportDirectoryData(true);
            }

            // The licence server refuses the user-sync connector: no location is attempted, so no results are logged.
            Assert.Equal(users, CountUsers());
            // Neither a results message nor an error message may appear.
            Assert.Empty(LogSince(lastLogId, 7058));
            Assert.Empty(LogSince(lastLogId, 7057));
        }

        [Fact]
        public void ImportBehindTheLicenceCheckCreatesUpdatesAndSkips()
        {
            // Clearing the earlier records first is what makes Alice and Bob come back as Add
            // rather than Update.
            RemoveShippedRecords();
            int lastLogId = LastLogId();
            DirectoryLocation corp = GetLocation(DirectoryType.ActiveDirectory);
            Dictionary<string, DirectoryObjectProcessResult> results = new Dictionary<string, DirectoryObjectProcessResult>();
            DirectoryImportState state = RunLocation(corp, results);

            // Each expected result is looked up by the entry's full distinguished name, which is
            // built by appending CorpBase.
            Assert.Equal(DirectoryObjectProcessResult.Add, results["CN=Alice Archer,OU=Staff" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.Add, results["CN=Bob Baker,OU=Staff" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.Skip, results["CN=Carol Cole,OU=Staff" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.ScriptBlockedProcess, results["CN=Backup Service,OU=Service Accounts" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.SkipInvalidKey, results["CN=Alice Archer (old),OU=Former Staff" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.Created, results["CN=Tom Tanner,OU=IT" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.SkipInvalidKey, results["CN=Tom Tanner (lab),OU=Lab" + CorpBase]);
            // Nine objects were processed. The counters 5 added + 0 updated + 4 skipped + 0 failed
            // also sum to 9.
            Assert.Equal(9, results.Count);
            Assert.Equal(new[] { 5, 0, 4, 0 }, new[] { state.AddedCount, state.UpdatedCount, state.SkippedCount, state.FailedCount });

            InSession((admin, session) =>
            {
                // Checks that mapped directory attributes landed in the user record's fields,
                // including the self-service login names.
                User alice = admin.GetUserBySID(session, AliceSid);
                Assert.Equal("Alice Archer", alice.FullName);
                Assert.Equal("Account Manager", alice.Title);
                Assert.Equal("E1001", alice.EmployeeId);
                Assert.Equal("Directory import", alice.UserDefined1);
                Assert.Equal("aarcher", alice.SelfService.AuthorizationInfo.Internal.UserName);
                // The CORP prefix is the flat domain name fetched by RunLocation because the
                // location prepends the domain name.
                Assert.Equal(@"CORP\aarcher", alice.SelfService.AuthorizationInfo.Windows.DomainUser);
                Assert.Equal("Sales", alice.Department);
                // Single shows the import created each department and location once, even though
                // several entries name them.
                Assert.Single(admin.FindDepartmentsByName(session, "Sales"));
                Assert.Single(admin.FindLocationsByName(session, "Head Office"));
                Assert.Single(admin.FindLocationsByName(session, "Branch North"));
                // The filter script put the entry without a department into "General".
                Assert.Equal("General", admin.GetUserBySID(session, SidPrefix + "1104").Department);
                Assert.Single(admin.FindDepartmentsByName(session, "General"));
                // None of these three SIDs was stored.
                Assert.Null(admin.GetUserBySID(session, SidPrefix + "1103"));
                Assert.Null(admin.GetUserBySID(session, SidPrefix + "1900"));
                Assert.Null(admin.GetUserBySID(session, SidPrefix + "1201"));
                // The refusing licence server leaves the technician without a seat, so it is not stored.
                Assert.Null(admin.GetTechnicianByName(session, "Tom Tanner"));

                // Alice's stored title is changed, and a technician is stored with an old title,
                // so the second run has differences to import.
                alice.Title = "Former title";
                admin.PersistUser(session, alice);
                // A technician the directory knows, stored with the one licence the licence server allows.
                Technician tom = new Technician();
                tom.Name = "Tom Tanner";
                tom.Title = "Former title";
                admin.PersistTechnician(session, tom, LicenseTypeValue.Demo);
                session.SaveChanges();
            });
            Assert.Contains(LogSince(lastLogId, 7112), m => m.Parameters.Contains("Tom Tanner"));
            // The results message carries the location, the word "Import", the same counts as the
            // state counters (5, 0, 4, 0), and one more "0", all as strings.
            Assert.Contains(LogSince(lastLogId, 7058), m => m.Parameters.SequenceEqual(new[] { corp.Location, "Import", "5", "0", "4", "0", "0" }));
            // Bob's added entry is logged with its attribute values, among them
            // title='Accountant'.
            Assert.Contains(LogSince(lastLogId, 7067), m => m.Parameters[0] == "CN=Bob Baker,OU=Staff" + CorpBase &&
                                                               m.Parameters[1].Contains("title='Accountant'"));

            // A second run sees the changed attributes: updates with the old and new values; the duplicates stay skipped.
            lastLogId = LastLogId();
            // Cleared so that entries from the first run cannot satisfy the second run's
            // assertions.
            results.Clear();
            state = RunLocation(corp, results);
            // The value maps are keyed by DirectoryObject rather than by path, so Alice's key is
            // found by its path; Single also fails if she appears twice.
            DirectoryObject aliceEntry = state.UpdatedObjectValuesMap.Keys.Single(o => o.Path == "CN=Alice Archer,OU=Staff" + CorpBase);
            Assert.Equal(DirectoryObjectProcessResult.Update, results[aliceEntry.Path]);
            // The updated map holds the directory's value, and the previous map holds the stored
            // title set by the test before this run.
            Assert.Equal("Account Manager", state.UpdatedObjectValuesMap[aliceEntry]["TITLE"]);
            Assert.Equal("Former title", state.PreviousObjectValuesMap[aliceEntry]["TITLE"]);
            Assert.Equal(DirectoryObjectProcessResult.SkipEntityWithInsufficientData, results["CN=Bob Baker,OU=Staff" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.SkipInvalidKey, results["CN=Alice Archer (old),OU=Former Staff" + CorpBase]);
            // The manually stored technician is now matched and updated from the directory.
            Assert.Equal(DirectoryObjectProcessResult.Update, results["CN=Tom Tanner,OU=IT" + CorpBase]);
            Assert.Equal(DirectoryObjectProcessResult.SkipInvalidKey, results["CN=Tom Tanner (lab),OU=Lab" + CorpBase]);
            InSession((admin, session) =>
            {
                Technician tom = admin.GetTechnicianByName(session, "Tom Tanner");
                // The title and domain account come from the directory, while the Demo licence set
                // when Tom was stored is kept.
                Assert.Equal("Support Engineer", tom.Title);
                Assert.Equal(@"CORP\ttanner", tom.DomainUser);
                Assert.Equal(LicenseTypeValue.Demo, tom.LicenseType.Value);
                // Tina, refused a seat just before, was not stored along with Tom.
                Assert.Null(admin.GetTechnicianByName(session, "Tina Tran"));
            });
            // Update messages give each changed attribute as the new value followed by the old one
            // in the form (was '...').
            Assert.Contains(LogSince(lastLogId, 7067), m => m.Parameters[0] == aliceEntry.Path &&
                                                               m.Parameters[1].Contains("title='Account Manager' (was 'Former title')"));

            // An invalid key mapping aborts the location with a logged error before anything is read.
            lastLogId = LastLogId();
            results.Clear();
            // This mutates the location object held in corp, so every later RunLocation on corp
            // would fail validation.
            corp.UserFields.First(f => f.IsKeyField).ColumnName = "NO_SUCH_COLUMN";
            RunLocation(corp, results);
            Assert.Empty(results);
            Assert.Contains(LogSince(lastLogId, 7057), m => m.Parameters[0] == corp.Location);
            // All counts are zero because RunLocation's state was fresh and nothing was read.
            Assert.Contains(LogSince(lastLogId, 7058), m => m.Parameters.SequenceEqual(new[] { corp.Location, "Import", "0", "0", "0", "0", "0" }));

            // A location on an OU, keyed on the NT account with no SID mapped: the account gets the domain's flat name,
            // and the second run finds the user the first one stored.
            DirectoryLocation serviceAccounts = GetLocation(DirectoryType.ActiveDirectory);
            // Pointing the location at the OU limits the read to entries beneath Service Accounts.
            serviceAccounts.Location = "LDAP://dc1.corp.example.test/OU=Service Accounts" + CorpBase;
            // Without the script, the Backup Service entry, which the script blocked in the main
            // run, can be added.
            serviceAccounts.ScriptFile = null;
            // First throws if no SID mapping exists.
            serviceAccounts.UserFields.Remove(serviceAccounts.UserFields.First(f => f.ColumnName == "SID"));
            // After this loop, only fields whose column is NTACCOUNT are key fields.
            foreach (ImportField field in serviceAccounts.UserFields)
                field.IsKeyField = field.ColumnName == "NTACCOUNT";
            string backup = "CN=Backup Service,OU=Service Accounts" + CorpBase;
            // Results are not cleared here; each run overwrites the backup entry's result.
            RunLocation(serviceAccounts, results);
            Assert.Equal(DirectoryObjectProcessResult.Add, results[backup]);
            RunLocation(serviceAccounts, results);
            // The second run finds the user the first run stored instead of adding another, and
            // the Single lookup below confirms there is only one.
            Assert.Equal(DirectoryObjectProcessResult.SkipEntityWithInsufficientData, results[backup]);
            InSession((admin, session) => Assert.Equal(@"CORP\svc-backup",
                admin.GetAllUsers(session).Single(u => u.FullName == "Backup Service").SelfService.AuthorizationInfo.Windows.DomainUser));
        }

        [Fact]
        public void SearchForDirectoryObjectsReturnsOnlyComputers()
        {
            int users = CountUsers();
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                // Only the computer WS001 is returned for this location, and nothing for the LDAP
                // location; the unchanged user count shows that searching stores nothing.
                DirectoryObjectCollection found = admin.SearchForDirectoryObjects(GetLocation(DirectoryType.ActiveDirectory));
                Assert.Equal(new[] { "CN=WS001,OU=Computers" + CorpBase }, found.Select(o => o.Path));
                Assert.Empty(admin.SearchForDirectoryObjects(GetLocation(DirectoryType.LightweightDirectoryAccessProtocol)));
            }
            Assert.Equal(users, CountUsers());
        }

        [Fact]
        public void FetchDirectorySchemaListsTheDirectorysAttributes()
        {
            using (AdminComponent admin = AdministrationFactory.GetInstance(Credentials))
            {
                StringList corp = admin.FetchDirectorySchema(GetLocation(DirectoryType.ActiveDirectory));
                StringList people = admin.FetchDirectorySchema(GetLocation(DirectoryType.LightweightDirectoryAccessProtocol));
                // Assert.Subset passes when every listed attribute name, compared
                // case-sensitively, appears in the fetched schema; the schema may hold more.
                Assert.Subset(new HashSet<string>(corp), new HashSet<string> { "sAMAccountName", "employeeID", "userAccountControl", "objectSid" });
                Assert.DoesNotContain("uid", corp);
                Assert.Subset(new HashSet<string>(people), new HashSet<string> { "uid", "employeeNumber", "departmentNumber" });
                Assert.DoesNotContain("sAMAccountName", people);
            }
        }
    }
}
