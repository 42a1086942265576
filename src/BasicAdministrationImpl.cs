/*
 * Implements the administration service. It enforces user, technician and self-service license
 * rules, checks for duplicate names, shapes search results, handles file attachments and directory
 * imports, and builds HTML preview reports and grid-view lookups. The long tail of the class
 * passes entity reads and writes to DAO singletons. Methods that take a DBSession work inside the
 * caller's session. Methods that need the database but get no session open their own, usually
 * under component credentials that are authenticated once and cached, and close it in a finally
 * block. License decisions combine GetTotalLicenseCount, read from the license, with the private
 * GetAllocatedLicenseCount, read from database counts, in GetAvailableLicenseCount. Per-thread
 * client credentials live in a lock-guarded dictionary that CheckAccessToTechnician reads.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using BrariVan.Business.Administration;
using BrariVan.Business.Cache;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DAO.Common;
using BrariVan.Core.DAO.Inventory;
using BrariVan.Core.DAO.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Licensing;
using BrariVan.Core.Localization;
using BrariVan.Core.Search;
using BrariVan.Core.Security;
using BrariVan.Core.Configuration;
using BrariVan.Core.SystemLog;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Encryption;
using BrariVan.Utility.Filter;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    /// <summary>
    /// Its own fields hold only the preview configuration cache, the init flag, the creation
    /// strategy, the observer, the per-thread credential map with its lock, and the cached
    /// component credentials. All entity data lives in the sessions that are passed in or opened by
    /// its methods.
    /// </summary>
    internal sealed class BasicAdministrationImpl : Administration, IServiceImpl, IFrameworkComponent
    {
        #region "Constants"
        /// <summary>
        /// Name of the private field that SetLicenseTypeField writes by reflection on the
        /// technician's runtime type. Renaming that field without this constant makes GetField
        /// return null, and the following SetValue call then fails.
        /// </summary>
        private const string LicenseTypeFieldName = "_licenseType";
        /// <summary>
        /// Name of the private field on the User's runtime type that AllocateSelfServiceLicense
        /// sets by reflection. It must match the field exactly, because GetField looks it up by
        /// this string with NonPublic and Instance binding.
        /// </summary>
        private const string SelfServiceIsLicensedFieldName = "_selfServiceIsLicensed";

        // Search properties separated out for quick reference
        private const string UserSearchName = "User";
        /// <summary>
        /// Together with UserSearchName above, these become SearchHandler.SearchName in the
        /// matching Search* method and pick which configured search the handler describes. Each
        /// Get*SearchResults method then supplies the table and key column used to turn the results
        /// into a DataSet.
        /// </summary>
        private const string DepartmentSearchName = "Department";
        private const string LocationSearchName = "Location";
        private const string TechnicianSearchName = "Technician";

        // Change management
        private const string UpdateChangeManagementPolicyReviewers = "Update PolicyComponentUser set UserId = NULL where UserId = {0}";
        /// <summary>
        /// The {0} in each template is filled with user.Id by DeleteUser. This one clears the
        /// reviewer on every Decision row that names the user, so the deleted user is no longer
        /// referenced there.
        /// </summary>
        private const string UpdateChangeRequestReviewers = "Update Decision set ReviewerUserId = NULL where ReviewerUserId = {0}";
        /// <summary>
        /// Bumps versionCount on every change request with a Decision reviewed by the user.
        /// DeleteUser runs it before the Decision update above, because its subquery finds rows
        /// through ReviewerUserId, which would match nothing once those ids are NULL.
        /// </summary>
        private const string UpdateOptimisticRFCLocking = "Update ChangeRequest set versionCount = versionCount + 1 where ChangeRequestId in (select ChangeRequestId from Decision where ReviewerUserId = {0})";

        // Directory Importer
        private const string ComputerObjectClassFilter = "(&(objectClass=computer))";
        /// <summary>
        /// Tokens that IsDirectoryConnectorLicensed searches for as substrings of the
        /// UserSyncConnectors license item value. Unknown is the fallback for directory types other
        /// than ActiveDirectory and LDAP, so such a type passes only if the value contains that
        /// text.
        /// </summary>
        private const string LicenseItemUnknown = "Unknown";
        private const string LicenseItemLDAP = "LDAP";
        private const string LicenseItemAD = "ADS";

        // Hardware tree views
        // NOTE - if this changes it needs to be updated in various spots in the code
        private const string HardwareTreeViewKeySuffix = "HardwareTab.XtraTreeList";

        /// <summary>
        /// Metadata ids handed unchanged to SystemLogHelper.Create when a directory location throws
        /// during ImportDirectoryData. This file uses them nowhere else.
        /// </summary>
        private const int ImportErrorMetadataId = 7057;
        private const int ImportErrorDetailsMetadataId = 7088;
        #endregion

        #region "Private Members"
        /// <summary>
        /// Built preview report configurations keyed by style sheet file name. The concurrent
        /// dictionary lets parallel GetPreviewReport calls read and add entries without an extra
        /// lock, and entries stay for the instance's lifetime.
        /// </summary>
        private ConcurrentDictionary<string, PreviewReportConfiguration> _previewReportConfigurationCache = new ConcurrentDictionary<string, PreviewReportConfiguration>();

        /// <summary>
        /// Set by the first OnInit so later OnInit calls return at once. OnReinit clears it first
        /// so that initialization runs again.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Backing field for CreationStrategyType. Only code in the same assembly can assign it,
        /// through the internal setter.
        /// </summary>
        private InstanceCreationStrategyType _creationStrategyType;
        /// <summary>
        /// Returned and replaced through the Observer property. Nothing in this class reads it
        /// otherwise.
        /// </summary>
        private AbstractAdministrationObserver _observer = null;

        /// <summary>
        /// Maps the current thread id to the client credentials stored for that thread. Every read
        /// and write happens inside lock (ContextMapLock), because Dictionary is not safe for
        /// concurrent use.
        /// </summary>
        private Dictionary<int, SecurityCredentials> ThreadingContextMap = new Dictionary<int, SecurityCredentials>();
        /// <summary>
        /// Lock object taken by GetClientCredentialsFromContext, SetClientCredentialsInContext and
        /// RemoveClientCredentialsFromContext around every access to ThreadingContextMap.
        /// </summary>
        private object ContextMapLock = new object();

        #region "Cached member"
        /// <summary>
        /// Null until the first GetComponentCredentials call authenticates the component. After
        /// that, the same credentials are returned for the rest of the instance's life.
        /// </summary>
        private SecurityCredentials _generatedComponentCredentials;
        #endregion
        #endregion

        #region "Public Methods"
        #region "User Methods"
        /// <summary>
        /// Create a user object in the database.
        /// </summary>
        /// <param name="user">The user to create.</param>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs creating the User. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void CreateUser(DBSession session, User user)
        {
            // Perform Special Pre-Create Action
            if (user.SelfService.IsLicensed.Equals(true) && GetAvailableLicenseCount(LicenseTypeValue.EndUser) == 0)
            {
                // The license check comes before the DAO create, so a refused license leaves
                // nothing written in the session. A user created without self-service licensing
                // skips the count entirely. Example: 50 end-user licenses and 50 licensed users
                // make GetAvailableLicenseCount return 0, so this throws.
                throw new LicenseUnavailableException(AdministrationErrorCode.NoEndUserLicenseAvailableError);
            }

            // Creation happens only in the caller's session. The caller decides when SaveChanges
            // runs.
            UserDAO.Instance().Create(session, user);
        }

        /// <summary>
        /// Delete the user.
        /// </summary>
        /// <param name="user">User to delete.</param>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs deleting the User. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void DeleteUser(DBSession session, User user)
        {
            // Both arguments are required because the session's Credentials and the user's Id are
            // read below.
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotNullObject("user", user);

            // Asked first because a user who is still a change reviewer on a policy must not be
            // deleted. The ChangeManagement instance is disposed by the using block before any
            // update runs.
            bool inChangeManagementPolicy = false;
            using (ChangeManagement.ChangeManagement cm = ChangeManagementFactory.GetInstance(session.Credentials))
            {
                inChangeManagementPolicy = cm.IsChangeReviewerOnPolicy(session, user);
            }

            // Reached only for users who are not on a policy. The three batch updates and the
            // delete below then run in that order in the caller's session.
            if (!inChangeManagementPolicy)
            {
                int total;

                // this is needed to prevent orphaned Policy Component User references to users, technicians
                using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
                {
                    // Nulls every PolicyComponentUser.UserId that still points at this user, so no
                    // policy row is left referencing a deleted user. The value BatchUpdate returns
                    // is logged as the number of rows nulled.
                    string nullifyPolicyReviewerQuery = string.Format(UpdateChangeManagementPolicyReviewers, user.Id);
                    total = access.BatchUpdate(session, nullifyPolicyReviewerQuery, typeof(ChangeManagementPolicy));
                    if (Log.IsDebugLoggingEnabled)
                    {
                        Log.Debug(total + " associated Change Management Policy Reviewers nulled out as part of User deletion.");
                    }

                    // Must stay before the reviewer update below. Its subquery selects change
                    // requests by Decision.ReviewerUserId, so it matches nothing once those ids
                    // are NULL. The incremented versionCount marks each affected change request as
                    // changed for copies loaded earlier.
                    string rfcUpdateQuery = string.Format(UpdateOptimisticRFCLocking, user.Id);
                    total = access.BatchUpdate(session, rfcUpdateQuery, typeof(RequestForChange));

                    // this is needed to forever clear user references in RFC Decision
                    string nullifyReviewerQuery = string.Format(UpdateChangeRequestReviewers, user.Id);
                    // total is overwritten here, so the debug line below reports only the Decision
                    // rows whose reviewer was nulled, not the change requests bumped just before.
                    total = access.BatchUpdate(session, nullifyReviewerQuery, typeof(RequestForChange));
                    if (Log.IsDebugLoggingEnabled)
                    {
                        Log.Debug(total + " associated Request For Change Reviewers nulled out as part of User deletion.");
                    }
                }

                // The user row is removed only after all references are cleared. Nothing is saved
                // here, so the caller's SaveChanges commits the updates and the delete together.
                UserDAO.Instance().Delete(session, user);
            }
            else
            {
                // Thrown before any update runs, so a refused deletion leaves the database
                // unchanged.
                throw new AdministrationException(AdministrationErrorCode.UserBelongsToChangeManagementPolicyError);
            }
        }

        /// <summary>
        /// Convenience method to allocate (or de-allocate) a self-service license to a given user.
        /// If there are insufficient licenses left, this method throws LicenseUnavailableException.
        /// </summary>
        /// <remarks>Call on the user within a transaction; but don't save the transaction.</remarks>
        /// <param name="session">DBSession.</param>
        /// <param name="user">The user whose self-service license is in question.</param>
        /// <param name="selfServiceAuthorized">Whether or not the user should be allocated a self-service license.</param>
        /// <exception cref="BrariVan.Business.Administration.LicenseUnavailableException">If there are insufficient licenses left.</exception>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void AllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized)
        {
            // Returns without a license check when the user has no self-service part or already
            // holds the requested state. Repeating a call therefore never asks for a second
            // license. Example: IsLicensed true and selfServiceAuthorized true returns here.
            if (user.SelfService == null || user.SelfService.IsLicensed.Equals(selfServiceAuthorized))
            {
                return;
            }

            // Only granting needs a free license. Revoking, where selfServiceAuthorized is false,
            // always reaches the field write. The count is read through a separate session opened
            // under component credentials, not through the session passed in.
            if (selfServiceAuthorized && GetAvailableLicenseCount(LicenseTypeValue.EndUser) == 0)
            {
                throw new LicenseUnavailableException(AdministrationErrorCode.NoEndUserLicenseAvailableError);
            }

            // The flag is written straight into the private field named by
            // SelfServiceIsLicensedFieldName on the User's runtime type, not through a property.
            // The change lives on the object and reaches the database only when the caller saves
            // the session.
            FieldInfo licenseTypeField = user.GetType().GetField(SelfServiceIsLicensedFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
            licenseTypeField.SetValue(user, selfServiceAuthorized);
        }

        /// <summary>
        /// Returns an updated instance of this user for client consumption based on their User ID.
        /// This method will actually try to obtain a lock.
        /// </summary>
        /// <param name="id">The ID of the user to be obtained.</param>
        /// <param name="lockIdentifier">The lock identifier acquired because this user is being edited.</param>
        /// <returns>Returns an instance of the user matching this User ID or null if no User matches the given login.</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs locking the User. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override User LockUserById(DBSession session, int id, string lockIdentifier)
        {
            // Stays null when RetrieveObject returns something that is not a User, because the
            // as-cast below yields null instead of throwing.
            User lockedUser = null;

            using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
            {
                // This overload of RetrieveObject takes the lock identifier, so loading and
                // locking happen in one call. UnlockUserById is the matching release by id.
                lockedUser = access.RetrieveObject(session, typeof(User), id, lockIdentifier) as User;
            }

            return lockedUser;
        }

        /// <summary>
        /// Unlocks the user based on the user id.
        /// </summary>
        /// <param name="session">The db session.</param>
        /// <param name="id">The id of the lock.</param>
        public override void UnlockUserById(DBSession session, int id)
        {
            using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
            {
                // Releases the lock taken by LockUserById for the same id. The object type passed
                // must stay typeof(User) to match the lock.
                access.UnlockObject(session, typeof(User), id);
            }
        }

        /// <summary>
        /// Returns all Users that belong to given Department.
        /// </summary>
        /// <param name="department">The department for which to return Users.</param>
        /// <returns>Collection of users for given department</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Users. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override UserCollection GetUsers(DBSession session, DepartmentInfo department)
        {
            // Users are matched by department name, not id, so renaming a department changes which
            // users this returns.
            return new UserCollection(UserDAO.Instance().GetByDepartment(session, department.Name));
        }

        /// <summary>
        /// Returns an updated instance of this user for client consumption based on their User ID.
        /// </summary>
        /// <param name="id">The ID of the user to be obtained.</param>
        /// <returns>Returns information about this user including its computers and or telecom summary</returns>
        public override UserWithInvoiceInfo GetUserWithInvoiceInfo(DBSession session, int id)
        {
            UserWithInvoiceInfo user = null;

            using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
            {
                // Loaded through the generic data access layer rather than UserDAO. The as-cast
                // yields null if the retrieved object is not a UserWithInvoiceInfo.
                user = access.RetrieveObject(session, typeof(UserWithInvoiceInfo), id) as UserWithInvoiceInfo;
            }

            return user;
        }

        /// <summary>
        /// Auto creates a Self Service User.
        /// </summary>
        /// <param name="user">The user to be created.</param>
        public override void AutoCreateSelfServiceUser(User user)
        {
            // Each value this method needs is asserted before any session is opened, including the
            // internal user name deep inside the self-service authorization info.
            ValueUtility.AssertNotNullObject("user", user);
            ValueUtility.AssertNotEmptyOrNullString("user.SelfService.AuthorizationInfo.Internal.UserName", user.SelfService.AuthorizationInfo.Internal.UserName);
            ValueUtility.AssertNotEmptyOrNullString("user.FullName", user.FullName);

            // The session is opened under the component's own credentials, not a caller's, because
            // this method receives no session or credentials.
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                // Connect returns the connected session, and the variable is reassigned to it. The
                // finally block below therefore closes the same object the using block disposes.
                using (session = session.Connect())
                {
                    // CreateUser may throw when the user is already marked licensed and none are
                    // free. Either that call or AllocateSelfServiceLicense throwing skips
                    // SaveChanges, so nothing from this call is committed.
                    CreateUser(session, user);
                    // Grants the license after creation. It returns early if CreateUser's object
                    // already carries IsLicensed true, so a license is never counted twice.
                    AllocateSelfServiceLicense(session, user, true);
                    session.SaveChanges();
                }
            }
            finally
            {
                // Runs whether the create succeeded or failed, so the component session is always
                // closed.
                session.Close();
            }
        }

        /// <summary>
        /// Determines if the supplied login is available.
        /// </summary>
        /// <param name="loginId">The requested loginId.</param>
        public override bool IsUserLoginIdAvailable(string loginId)
        {
            // An empty or null login is rejected by the assertion before any session opens.
            ValueUtility.AssertNotEmptyOrNullString("loginId", loginId);
            DBSession session = DBSession.OpenNew(GetComponentCredentials());

            UserCollection users = null;
            try
            {
                using (session = session.Connect())
                {
                    // FindUsersByLogin calls UserDAO.GetAllByLogin, so every user with a matching
                    // login is returned, not just the first.
                    users = FindUsersByLogin(session, loginId);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and then wrapped in an AdministrationException, including
                // one already raised as a BaseException further down.
                Log.Error(e);
                throw new AdministrationException(e);
            }
            finally
            {
                session.Close();
            }

            // A null result and an empty collection both count as the login being free. Example:
            // one existing user with this login gives Count 1, so the result is false.
            return users == null || users.Count == 0;
        }

        /// <summary>
        /// Looks the SID up among users under component credentials and reports the first match's
        /// Windows domain user. Several matches still yield only the first. A match whose domain
        /// user is empty or null returns false, the same as no match.
        /// </summary>
        public override bool TryGetDomainUserBySid(string sid, out string domainUser)
        {
            ValueUtility.AssertNotEmptyOrNullString("sid", sid);
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            domainUser = null;

            try
            {
                using (session = session.Connect())
                {
                    UserCollection matches = FindBySID(session, sid);

                    if (matches.Count > 0)
                    {
                        // Only the first match is used. The order of matches comes from
                        // UserDAO.FindBySID through FindBySID.
                        domainUser = matches[0].SelfService.AuthorizationInfo.Windows.DomainUser;
                    }
                }
            }
            finally
            {
                session.Close();
            }

            // The result depends only on domainUser, so the out value and the return value always
            // agree.
            return !string.IsNullOrEmpty(domainUser);
        }

        public override bool IsSelfServiceAutoCreateAllowed()
        {
            // Reads the self-service configuration under component credentials. Whether
            // auto-creation is allowed is a configuration setting, not something stored per user.
            SelfServiceConfiguration config = Administration.ConfigurationManager.GetSelfServiceConfiguration(GetComponentCredentials());
            return config.AllowAutoCreate;
        }
        #endregion

        #region "Technician Methods"
        /// <summary>
        /// Returns all Technicians with email address
        /// </summary>
        /// <returns>Returns all Technicians with email address</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Technicians. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override TechnicianCollection FindTechniciansWithEmail(DBSession session)
        {
            // Exceptions already derived from BaseException pass through unchanged. Any other
            // exception is wrapped once in AdministrationException. Every data access method in
            // the last part of this class repeats this pattern.
            try
            {
                return TechnicianDAO.Instance().GetAllTechniciansWithEmail(session);
            }
            catch (BaseException) // Don't wrap it again
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns all Technicians via a light weight object
        /// </summary>
        /// <remarks>This method doesn't obtain locks</remarks>
        /// <returns>Collection of Technician infos, nothing if caller is not administrator.</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Technicians. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials adminCredentials)
        {
            TechnicianInfoCollection infos;
            // The administrator check uses the caller's credentials, but the data is read under
            // component credentials. A non-administrator gets an empty collection, not an
            // exception.
            if (IsAdministrator(adminCredentials))
            {
                //component connection for data purpose
                DBSession componentSession = DBSession.OpenNew(GetComponentCredentials());
                try
                {
                    using (componentSession = componentSession.Connect())
                    {
                        // Calls the session overload, which reads through
                        // TechnicianDAO.GetAllInfos.
                        infos = GetAllTechnicianInfos(componentSession);
                    }
                }
                finally
                {
                    componentSession.Close();
                }
            }
            else
            {
                infos = new TechnicianInfoCollection();
            }
            return infos;
        }

        /// <summary>
        /// Persist the technician object into data store.
        /// </summary>
        /// <param name="technician">The smart client technician being persisted.</param>
        /// <param name="licenseTypeValue">The license type to set the technician to.</param>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs updating the Technician. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            // licenseTypeValue is asserted too, because the availability check and the license
            // type lookup both depend on it.
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotNullObject("technician", technician);
            ValueUtility.AssertNotNullObject("licenseTypeValue", licenseTypeValue);

            // The availability check comes before any change, so a refused license leaves the
            // technician's license type and policy untouched.
            if (!IsTechnicianLicenseAvailable(session, technician, licenseTypeValue))
            {
                throw new LicenseUnavailableException(AdministrationErrorCode.NoTechnicianLicenseAvailableError, licenseTypeValue);
            }

            // Resolves the LicenseType row for the value and writes it into the technician's
            // private field. It throws if the value is EndUser.
            SetLicenseTypeField(session, technician, licenseTypeValue);

            // A technician without a policy joins the default policy by being added to that
            // policy's Technicians collection. The link lives in the session until it is saved.
            if (technician.Policy == null)
            {
                Policy defaultPolicy = PolicyDAO.Instance().GetDefault(session);
                defaultPolicy.Technicians.Add(technician);
            }

            // Persist runs after both the license type and the policy link are set, so all three
            // changes go to the session together.
            TechnicianDAO.Instance().Persist(session, technician);
        }

        /// <summary>
        /// Delete the technician object in data store
        /// </summary>
        /// <param name="technician">The technician object to be deleted</param>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs deleting the Technician. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void DeleteTechnician(DBSession session, Technician technician)
        {
            // The policy reference is read before the delete, so the policy can still be handled
            // after the technician is gone.
            Policy policy = technician.Policy;
            TechnicianDAO.Instance().Delete(session, technician);

            // Only non-public policies are deleted along with the technician. Public policies, and
            // a null policy, are left as they are.
            if (policy != null && !policy.IsPublic)
            {
                // The technician is taken out of the policy's collection before the policy itself
                // is deleted.
                policy.Technicians.Remove(technician);
                PolicyDAO.Instance().Delete(session, policy);
            }
        }

        /// <summary>
        /// Determines if a Technician is logged into the Web Console
        /// </summary>
        /// <param name="technician">The technician in question</param>
        /// <returns>True if iss logged in otherwise false</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs validating that the technician is logged in. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override bool IsTechnicianLoggedIn(DBSession session, Technician technician)
        {
            // A null technician counts as not logged in, without any lookup.
            if (technician == null)
            {
                return false;
            }

            // Sessions are found by technician id. A null list and an empty list both mean not
            // logged in.
            IList sessions = UserSessionDAO.Instance().GetByTechnicianId(session, technician.Id);
            // Logged in means at least one session.
            return (sessions != null && sessions.Count > 0);
        }

        /// <summary>
        /// Set the license type of the technician to the given new license type
        /// </summary>
        /// <param name="newLicenseTypeValue">New license type value</param>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs setting the LicenseType. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            // Returns without a license check or lookup when the technician is null or already has
            // the requested type, so an unchanged save costs nothing.
            if (technician == null || technician.LicenseType.Value.Equals(licenseTypeValue))
            {
                return;
            }

            // Uses the same availability rules as PersistTechnician. Unlike that method, it never
            // assigns a default policy.
            if (IsTechnicianLicenseAvailable(session, technician, licenseTypeValue))
            {
                SetLicenseTypeField(session, technician, licenseTypeValue);
            }
            else
            {
                throw new LicenseUnavailableException(AdministrationErrorCode.NoTechnicianLicenseAvailableError, licenseTypeValue);
            }
        }

        /// <summary>
        /// Atomically changes the self-service license for the users in the input collection. IF a user can not be allocated/deallocated an operation license
        /// the action is ignored.
        /// </summary>
        /// <param name="userIds">The user id for whom self-service licensed state should be changed.</param>
        /// <param name="newSelfServiceState">The state whether or not the user should be allocated a self-service license.</param>
        /// <param name="acquireLockFirst">indicates if we should acquire the locks first and then change the license types</param>
        /// <param name="failedIdsNotEnoughLicenses">the list of ids which failed due to unavailablity of enough licenses.</param>
        /// <param name="failedToLockIds">the list of ids which failed because of the inability to acquire a lock</param>
        /// <param name="failedUnknownIds">the list of ids which failed because the daily job criteria was not met.</param>
        public override void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
        {
            // All three outs are set first so they are non-null on every exit. BatchLock then
            // replaces failedToLockIds with its own collection.
            failedIdsNotEnoughLicenses = new IdCollection();
            failedToLockIds = new IdCollection();
            failedUnknownIds = new IdCollection();

            IdCollection failedToUnlockIds;
            // Holds the ids this call actually locked. The finally block releases exactly these,
            // whatever path the method takes.
            IdCollection userIdsLocked = new IdCollection();

            try
            {
                // Locks are requested for the whole batch at once. Ids that could not be locked
                // come back in failedToLockIds.
                UserDAO.Instance().BatchLock(session, userIds, out failedToLockIds);

                // When every lock succeeded, all ids are treated as locked without checking each
                // one.
                if (failedToLockIds.Count == 0)
                {
                    userIdsLocked.AddRange(userIds);
                }
                else
                {
                    //determines the ids that were locked and continue processing
                    foreach (int userid in userIds)
                    {
                        // Keeps only the ids whose lock succeeded, so later steps never touch
                        // users held by someone else.
                        if (!failedToLockIds.Contains(userid))
                        {
                            userIdsLocked.Add(userid);
                        }
                    }

                    // With acquireLockFirst the batch is all-or-nothing. One failed lock releases
                    // the locks just taken and returns without changing any license. Example: for
                    // ids 1, 2, 3 with 2 locked elsewhere, 1 and 3 are unlocked and
                    // failedToLockIds holds 2. Without the flag, 1 and 3 are processed.
                    if (acquireLockFirst)
                    {
                        failedToUnlockIds = new IdCollection();
                        UserDAO.Instance().BatchUnlock(session, userIdsLocked, out failedToUnlockIds);
                        if (failedToUnlockIds.Count > 0)
                        {
                            // Unlock failures are reported as a MultipleEntityUnlockError that
                            // lists the ids that stayed locked.
                            throw new AdministrationException(DataAccessErrorCode.MultipleEntityUnlockError, failedToUnlockIds);
                        }

                        return;
                    }
                }

                // do not try and operate over the users that were not locked for whatever reason.
                if (userIdsLocked.Count == 0)
                {
                    // Nothing was locked, so there is nothing to load. The finally block still
                    // runs with an empty id list.
                    return;
                }

                // Only locked users are loaded. They are detached together, then re-attached one
                // at a time in the loop.
                UserCollection users = UserDAO.Instance().Get(session, userIdsLocked);
                session.Detach(users);
                foreach (User user in users)
                {
                    try
                    {
                        // Each user is attached, changed, saved and detached alone. A failure on
                        // one user is recorded and the loop continues with the next.
                        session.Attach(user);
                        // The availability count inside reads through a separate session opened
                        // under component credentials, not through this session.
                        AllocateSelfServiceLicense(session, user, newSelfServiceState);
                        session.SaveChanges();
                        session.Detach(user);
                    }
                    catch (LicenseUnavailableException)
                    {
                        // A refused grant records the id and moves on. No other user in the batch
                        // is affected.
                        failedIdsNotEnoughLicenses.Add(user.Id);
                    }
                    catch (Exception e)
                    {
                        // Any other failure is recorded as unknown and logged with the user id,
                        // and the loop continues.
                        failedUnknownIds.Add(user.Id);

						Log.Error(e, "Unable to update self-service license state for the user with the id: {0}", user.Id);
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, and releases every id in
                // userIdsLocked. An exception thrown here replaces any exception already leaving
                // the try block.
                failedToUnlockIds = new IdCollection();
                UserDAO.Instance().BatchUnlock(session, userIdsLocked, out failedToUnlockIds);
                if (failedToUnlockIds.Count > 0)
                {
                    throw new AdministrationException(DataAccessErrorCode.MultipleEntityUnlockError, failedToUnlockIds);
                }
            }
        }

        /// <summary>
        /// Atomically changes the license types for the technicians in the input collection. If a technician can not be
        /// assigned with license, the action is ignored.
        /// </summary>
        /// <param name="technicianIds">The technician id for whom the license type should be changed.</param>
        /// <param name="newLicenseTypeValue">New license type value</param>
        /// <param name="failedIdsNotEnoughLicenses">the ids of the technicians whose license types were not changed due to insufficient licenses</param>
        /// <param name="failedIdsUnknown">the ids of the technicians whose license types were not changed due to daily job criteria was not met</param>
        public override void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
        {
            // Both outs start empty, so the caller can always read them.
            failedIdsNotEnoughLicenses = new IdCollection();
            failedIdsUnknown = new IdCollection();

            // No locks are taken here, unlike the user batch. Technicians are loaded by id in the
            // caller's session.
            TechnicianCollection technicians = TechnicianDAO.Instance().Get(session, technicianIds);
            // Detached together, then attached one at a time in the loop, so each SaveChanges
            // follows exactly one SetLicenseType call.
            session.Detach(technicians);
            foreach (Technician technician in technicians)
            {
                try
                {
                    session.Attach(technician);
                    // SetLicenseType does nothing for a technician who already has the new type,
                    // so such ids end up in neither failure list.
                    SetLicenseType(session, technician, newLicenseTypeValue);
                    session.SaveChanges();
                    session.Detach(technician);
                }
                catch (LicenseUnavailableException)
                {
                    // A refused license adds the id here and the loop continues with the next
                    // technician.
                    failedIdsNotEnoughLicenses.Add(technician.Id);
                }
                catch (Exception e)
                {
					// Other errors are logged with the technician id and counted as unknown. The
					// loop keeps going.
					Log.Error(e, "Unable to update technician license type for the technician with the id: {0}", technician.Id);

                    failedIdsUnknown.Add(technician.Id);
                }
            }
        }

        /// <summary>
        /// Returns all Technicians that belong to given Department.
        /// </summary>
        /// <param name="department">The department for which to return Technicians.</param>
        /// <returns>Technicians for given department</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Technicians. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override TechnicianCollection GetTechnicians(DBSession session, DepartmentInfo department)
        {
            // Technicians are matched by department name, the same way GetUsers matches users.
            return new TechnicianCollection(TechnicianDAO.Instance().GetByDepartment(session, department.Name));
        }

        /// <summary>
        /// Convenience method to determine if the supplied technician-license-type is available.
        /// </summary>
        /// <remarks>Call on the technician within a transaction; but don't save the transaction.</remarks>
        /// <param name="technician">Technician</param>
        /// <param name="licenseTypeValue">The license type whose availability is in question.</param>
        /// <returns>True is the supplied license type is available; false otherwise.</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs determining if this license is available. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            // All three arguments are asserted. The technician is needed only for the
            // named-license fallback below.
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotNullObject("technician", technician);
            ValueUtility.AssertNotNullObject("licenseTypeValue", licenseTypeValue);

            int totalAvailable = 0;
            bool available = false;

            // Example: 5 named licenses with 5 assigned gives 0 available. A technician who
            // already holds one of them still passes through the fallback, so re-saving a named
            // technician when all are in use is allowed.
            if (licenseTypeValue == LicenseTypeValue.Named)
            {
                totalAvailable = GetAvailableLicenseCount(licenseTypeValue);

                if (totalAvailable > 0)
                {
                    available = true;
                }
                else
                {
                    // Counts the licenses of this type that this technician already holds. A count
                    // above zero means no new license is needed.
                    int totalConsumedByThisTech = TechnicianDAO.Instance().GetTechnicianLicensedCount(session, technician.Id, licenseTypeValue);
                    if (totalConsumedByThisTech > 0)
                    {
                        available = true;
                    }
                }
            }
            else if (licenseTypeValue == LicenseTypeValue.Concurrent)
            {
                // Concurrent availability only requires the license to include at least one
                // concurrent seat. How many are already assigned or logged in is not checked here.
                int totalConcurrentLicenseCount = GetTotalLicenseCount(licenseTypeValue);
                if (totalConcurrentLicenseCount > 0)
                {
                    available = true;
                }
            }
            else if (licenseTypeValue == LicenseTypeValue.Demo)
            {
                // Demo is always available.
                available = true;
            }

            // Any other value, such as EndUser or TechConcurrentLoggedIn, falls through and stays
            // false.
            return available;
        }

        /// <summary>
        /// Verifies if the requesting technician has access to the given technicianInfo.  The client receives all infos unless the technicianInfo is outside the security group.
        /// </summary>
        /// <remarks>The client typically calls this only if it is interacting with a technician that is not in their cached information</remarks>
        /// <param name="technicianInfo">The technician to verify</param>
        /// <returns>True if they have access, false otherwise</returns>
        public override bool CheckAccessToTechnician(TechnicianInfo technicianInfo)
        {
            // Starts as true, so a null technicianInfo is treated as accessible.
            bool hasAccess = true;

            if (technicianInfo != null)
            {
                // Throws CredentialsNotInContextException unless SetClientCredentialsInContext ran
                // earlier on this same thread.
                SecurityCredentials credentials = GetClientCredentialsFromContext();
                // A technician whose name equals the caller's full name always has access, and the
                // cache is not consulted.
                if (technicianInfo.Name != credentials.FullName)
                {
                    using (Cache.Cache cache = CacheFactory.GetInstance(null))
                    {
                        TechnicianInfoCollection infosWithinSecurityGroup = (TechnicianInfoCollection)cache.GetEntities(CachedEntityType.TechnicianInfoEntityType, credentials);
                        TechnicianInfoCollection infosWithinAll = (TechnicianInfoCollection)cache.GetEntities(CachedEntityType.AllTechnicianInfoEntityType, credentials);
                        // Access is granted if the technician is inside the caller's security
                        // group, or unknown to the all-technicians cache. Example: in the group
                        // gives true; outside the group but listed among all gives false; listed
                        // in neither gives true.
                        hasAccess = infosWithinSecurityGroup.Contains(technicianInfo) || !infosWithinAll.Contains(technicianInfo);
                    }
                }
            }

            return hasAccess;
        }

        /// <summary>
        /// Decides duplication from the matches returned by a name or login search. objectId is the
        /// id of the object being saved, with 0 meaning a new object. The same method serves
        /// technicians, departments and locations through the reflection-based GetObjectId.
        /// </summary>
        private static bool IsDuplicateValueInList(IList matches, int objectId)
        {
            bool isDuplicate;

            switch (matches.Count)
            {
                case 0:
                    // No match means the value is unused.
                    isDuplicate = false;
                    break;

                // one search match
                case 1:
                    // A new object, id 0, that matches one existing row is a duplicate.
                    if (objectId == 0)
                    {
                        isDuplicate = true;
                    }
                    else
                    {
                        // When an existing object is renamed, a single match with its own id is
                        // not a duplicate. Example: objectId 5 matching id 5 gives false; matching
                        // id 6 gives true.
                        isDuplicate = GetObjectId(matches[0]) != objectId;
                    }

                    break;

                // multiple identical values
                default:
                    // Two or more matches are a duplicate even if one of them is the object
                    // itself.
                    isDuplicate = true;
                    break;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Same shape as TryGetDomainUserBySid, but it searches technicians through
        /// FindTechniciansBySID and reports the first match's DomainUser.
        /// </summary>
        public override bool TryGetTechnicianDomainUserBySid(string sid, out string domainUser)
        {
            ValueUtility.AssertNotEmptyOrNullString("sid", sid);
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            domainUser = null;

            try
            {
                using (session = session.Connect())
                {
                    TechnicianCollection matches = FindTechniciansBySID(session, sid);

                    if (matches.Count > 0)
                    {
                        domainUser = matches[0].DomainUser;
                    }
                }
            }
            finally
            {
                session.Close();
            }

            // An empty or null domain user gives false, the same as no match.
            return !string.IsNullOrEmpty(domainUser);
        }

        /// <summary>
        /// Uses the same technician SID lookup but reports the first match's Login. The return
        /// value is true only for a non-empty login.
        /// </summary>
        public override bool TryGetTechnicianLoginBySid(string sid, out string login)
        {
            ValueUtility.AssertNotEmptyOrNullString("sid", sid);
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            login = null;

            try
            {
                using (session = session.Connect())
                {
                    TechnicianCollection matches = FindTechniciansBySID(session, sid);

                    if (matches.Count > 0)
                    {
                        login = matches[0].Login;
                    }
                }
            }
            finally
            {
                session.Close();
            }

            return !string.IsNullOrEmpty(login);
        }
        #endregion

        #region "License Methods"
        /// <summary>
        /// Returns total license count for a particular license type.
        /// </summary>
        /// <param name="licenseTypeValue">The license type value whose total count is required.</param>
        /// <returns>the total license count</returns>
        public override int GetTotalLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            // Maps a license type to its license item. Named maps to NamedUsers, Concurrent to
            // ConcurrentUsers and EndUser to WebEndUsers. Any other value, such as Demo or
            // TechConcurrentLoggedIn, returns 0.
            int totalLicenseCount = 0;
            switch (licenseTypeValue)
            {
                case LicenseTypeValue.Named:
                    totalLicenseCount = GetLicenseCount(LicenseItemName.NamedUsers);
                    break;

                case LicenseTypeValue.Concurrent:
                    totalLicenseCount = GetLicenseCount(LicenseItemName.ConcurrentUsers);
                    break;

                case LicenseTypeValue.EndUser:
                    totalLicenseCount = GetLicenseCount(LicenseItemName.WebEndUsers);
                    break;
            }

            return totalLicenseCount;
        }

        /// <summary>
        /// Returns consumed license count for a particular license type.
        /// </summary>
        /// <param name="licenseTypeValue">the license type value whose consumed license count is required.</param>
        /// <returns>the consumed license count</returns>
        public override int GetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            // The public overload opens its own session under component credentials and hands it
            // to the private static overload.
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // The value is returned from inside the using block. The block and the finally
                    // still dispose and close the session.
                    return GetAllocatedLicenseCount(session, licenseTypeValue);
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Returns the number of available licenses for a token.
        /// </summary>
        /// <param name="licenseTypeValue">the license type whose available license count is required.</param>
        /// <returns>the available license count</returns>
        public override int GetAvailableLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            // Availability is computed in its own component session, independent of any session a
            // caller is working in.
            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // Total comes from the license and allocated from the database. Example: a
                    // total of 10 with 12 allocated gives -2, which the clamp below returns as 0.
                    int availableLicenseCount = GetTotalLicenseCount(licenseTypeValue) - GetAllocatedLicenseCount(session, licenseTypeValue);

                    // User license count > licenses => clamp the out of bounds return value
                    return availableLicenseCount < 0 ? 0 : availableLicenseCount;
                }
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }
        }

        /// <summary>
        /// Named and Concurrent count technicians assigned that type. TechConcurrentLoggedIn counts
        /// user sessions of concurrent technicians. EndUser counts licensed self-service users.
        /// Demo and any other value give 0.
        /// </summary>
        private static int GetAllocatedLicenseCount(DBSession session, LicenseTypeValue licenseTypeValue)
        {
            int allocatedLicenseCount = 0;

            switch (licenseTypeValue)
            {
                case LicenseTypeValue.Named:
                case LicenseTypeValue.Concurrent:
                    allocatedLicenseCount = TechnicianDAO.Instance().GetLicensedCount(session, licenseTypeValue);
                    break;

                case LicenseTypeValue.TechConcurrentLoggedIn:
                    allocatedLicenseCount = UserSessionDAO.Instance().GetTechniciansByLicenseTypeCount(session, LicenseTypeValue.Concurrent);
                    break;

                case LicenseTypeValue.EndUser:
                    allocatedLicenseCount = UserDAO.Instance().GetLicensedCount(session);
                    break;
            }

            return allocatedLicenseCount;
        }
        #endregion

        #region "Location Methods"
        /// <summary>
        /// Returns all location info.
        /// </summary>
        /// <param name="adminCredentials">The administrative credentials optional</param>
        public override LocationInfoCollection GetAllLocationInfos(SecurityCredentials adminCredentials)
        {
            LocationInfoCollection infos;
            // Same split as GetAllTechnicianInfos: the administrator check uses the caller's
            // credentials, the read uses component credentials, and a non-administrator gets an
            // empty collection.
            if (IsAdministrator(adminCredentials))
            {
                DBSession session = DBSession.OpenNew(GetComponentCredentials());
                try
                {
                    using (session = session.Connect())
                    {
                        // Calls the session overload, which reads LocationDAO.GetAllInfos.
                        infos = GetAllLocationInfos(session);
                    }
                }
                finally
                {
                    session.Close();
                }
            }
            else
            {
                infos = new LocationInfoCollection();
            }
            return infos;
        }
        #endregion

        #region "Department Methods"
        /// <summary>
        /// Returns all department info.
        /// </summary>
        /// <param name="adminCredentials">The credentials optional</param>
        public override DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials adminCredentials)
        {
            DepartmentInfoCollection infos;
            // A non-administrator receives an empty DepartmentInfoCollection, not an exception.
            if (IsAdministrator(adminCredentials))
            {
                DBSession session = DBSession.OpenNew(GetComponentCredentials());
                try
                {
                    using (session = session.Connect())
                    {
                        // Calls the session overload, which reads DepartmentDAO.GetAllInfos.
                        infos = GetAllDepartmentInfos(session);
                    }
                }
                finally
                {
                    session.Close();
                }
            }
            else
            {
                infos = new DepartmentInfoCollection();
            }
            return infos;
        }

        /// <summary>
        /// Get BrariVan department object associated with given department name.
        /// </summary>
        /// <param name="departmentName">The department name whose associated department object is required.</param>
        /// <returns>the BrariVan department object, or null if no match.</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Department. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override Department GetDepartment(DBSession session, string departmentName)
        {
            // The name must be non-empty, and the session must be present.
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotEmptyOrNullString("departmentName", departmentName);

            DepartmentCollection departments = DepartmentDAO.Instance().GetDepartmentsByName(session, departmentName);
            // No match throws NoDepartmentWithThatNameExists with the name. With several matches,
            // the first is returned without comment.
            if (departments.Count <= 0)
            {
                throw new AdministrationException(AdministrationErrorCode.NoDepartmentWithThatNameExists, departmentName);
            }

            return departments[0];
        }

        /// <summary>
        /// Get the first department info that associates with the department number.
        /// </summary>
        /// <param name="departmentNumber">The department number reference.</param>
        /// <returns>The first department info that matches the criteria.</returns>
        public override DepartmentInfo FindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber)
        {
            // A null result and an empty result both lead to the null return at the end.
            DepartmentCollection departments = DepartmentDAO.Instance().GetDepartmentsByNumber(session, departmentNumber.Number);
            if (departments != null && departments.Count > 0)
            {
                using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
                {
                    // Only the first department's id is used. Its DepartmentInfo is loaded through
                    // the generic data access layer, and the as-cast yields null if the object has
                    // another type.
                    return access.RetrieveObject(session, typeof(DepartmentInfo), departments[0].Id) as DepartmentInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Get a collection of department objects that associates with the department number.
        /// </summary>
        /// <param name="departmentNumber">The department number reference.</param>
        /// <returns>The department objects that matches the criteria.</returns>
        /// <exception cref="BrariVan.Business.Administration.AdministrationException">If an error occurs getting the Department. Exception sub-classes are AdministrationDALException and AdministrationValidationException.</exception>
        public override DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber)
        {
            // Unlike FindFirstDepartmentInfo, this method asserts its arguments and returns every
            // department with the number.
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotNullObject("departmentNumber", departmentNumber);
            return DepartmentDAO.Instance().GetDepartmentsByNumber(session, departmentNumber.Number);
        }

        /// <summary>
        /// Determines if this department has a department number to populate back into the configuration page.
        /// </summary>
        /// <param name="currentDepartment">The current department to check if population is required.</param>
        /// <param name="currentDepartmentNumber">The department number within the dialog to check against.</param>
        public override bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
        {
            bool canPopulate = false;

            // A department with no number has nothing to copy into the number field, so population
            // is off.
            if (currentDepartment == null || currentDepartment.Number == null)
            {
                canPopulate = false;
            }
            else
            {
                if (currentDepartmentNumber == null)
                {
                    // Example: a department numbered 42 with no number chosen in the dialog gives
                    // true. The same department with 42 already chosen gives false, and with 7
                    // chosen gives true.
                    canPopulate = true;
                }
                else
                {
                    //Only populate when the numbers are different
                    canPopulate = (currentDepartment.Number != currentDepartmentNumber.Number);
                }
            }

            return canPopulate;
        }

        /// <summary>
        /// Determines if this department number has a department to populate back into the configuration page.
        /// </summary>
        /// <param name="department">The current department to check if population is required.</param>
        /// <param name="departmentNumber">The department number within the dialog to check against.</param>
        public override bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
        {
            bool canPopulate = false;

            // This is the mirror of CanDepartmentPopulateDepartmentNumber. The department number
            // is the source here, so a missing number or a null Number returns false.
            if (departmentNumber == null || departmentNumber.Number == null)
            {
                canPopulate = false;
            }
            else
            {
                if (department == null)
                {
                    // With no department chosen, any department number can fill it in. Otherwise
                    // only a differing Number triggers population.
                    canPopulate = true;
                }
                else
                {
                    //Only populate when the departments are different
                    canPopulate = (department.Number != departmentNumber.Number);
                }
            }

            return canPopulate;
        }

        /// <summary>
        /// Gets the department number from a department info object
        /// </summary>
        /// <param name="departmentInfo">The department info object</param>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo)
        {
            ValueUtility.AssertNotNullObject("session", session);
            ValueUtility.AssertNotNullObject("departmentInfo", departmentInfo);

            // The info is converted to a full Department first, because the number string is read
            // from that object.
            Department department = DepartmentDAO.Instance().Convert(session, departmentInfo);

            // The DepartmentNumber is found by the department's Number string, not by the
            // department's id.
            return DepartmentNumberDAO.Instance().Get(session, department.Number);
        }

        /// <summary>
        /// Generates a unique Id for a class / object. This is mainly used for the data binding automation for clients.
        /// </summary>
        /// <param name="obj">The object class.</param>
        private static int GetObjectId(object obj)
        {
            // Reads the public int property named Id by reflection. Any entity type passed to
            // IsDuplicateValueInList must have one, or info is null.
            Type type = obj.GetType();
            PropertyInfo info = type.GetProperty("Id", typeof(int));
            return (int)info.GetValue(obj, null);
        }

        /// <summary>
        /// Determines if this is a duplicate technician name; the name fields is not considered during search in the case of renaming.
        /// </summary>
        /// <param name="name">The technician name being searched for; this does not include the technician ID: This may contain wildcards</param>
        /// <param name="technicianId">The Id of the technician that this name belongs to.</param>
        /// <returns>Returns true if this is a duplicate technician name and false otherwise.</returns>
        public override bool IsDuplicateTechnicianName(string name, int technicianId)
        {
            // An empty or null name is never a duplicate, and no session is opened.
            if (ValueUtility.IsEmptyOrNullString(name))
            {
                return false;
            }

            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // GetAllByName returns every technician with the name, so
                    // IsDuplicateValueInList can tell one match from many.
                    TechnicianCollection matches = TechnicianDAO.Instance().GetAllByName(session, name);
                    return IsDuplicateValueInList(matches, technicianId);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Determines if this is a duplicate technician login; the login field is not considered during search in the case of renaming.
        /// </summary>
        /// <param name="login">The technician login being searched for; this does not include the technician ID: This may contain wildcards</param>
        /// <param name="technicianId">The Id of the technician that this login belongs to.</param>
        /// <returns>Returns true if this is a duplicate technician login and false otherwise.</returns>
        public override bool IsDuplicateTechnicianLogin(string login, int technicianId)
        {
            // An empty or null login is never a duplicate. No database access happens in that
            // case.
            if (ValueUtility.IsEmptyOrNullString(login))
            {
                return false;
            }

            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // The login check follows the same rules as the name check, using the
                    // technician's id to allow a rename onto its own login.
                    TechnicianCollection matches = TechnicianDAO.Instance().GetAllByLogin(session, login);
                    return IsDuplicateValueInList(matches, technicianId);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Determines if this is a duplicate department name; the dept name field is not considered during search in the case of renaming.
        /// </summary>
        /// <param name="name">The Department name being searched for; this does not include the department ID: This may contain wildcards</param>
        /// <param name="departmentId">The Id of the department that this name belongs to.</param> 
        /// <returns>Returns true if this is duplicate department name and false otherwise.</returns>
        public override bool IsDuplicateDepartment(string name, int departmentId)
        {
            // An empty or null department name returns false before a session opens.
            if (ValueUtility.IsEmptyOrNullString(name))
            {
                return false;
            }

            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // Uses the same by-name DAO call as GetDepartment(session, name), but counts
                    // the matches instead of throwing on none.
                    DepartmentCollection matches = DepartmentDAO.Instance().GetDepartmentsByName(session, name);
                    return IsDuplicateValueInList(matches, departmentId);
                }
            }
            finally
            {
                session.Close();
            }
        }
        #endregion

        #region "Location Methods"
        /// <summary>
        /// Determines if this is a duplicate location name; the location name field is not considered during search in the case of renaming. 
        /// </summary>
        /// <param name="name">The Location name being searched for; this does not include the location ID.</param>
        /// <param name="locationId">The Id of the location that this name belongs to.</param>
        /// <returns>Returns true if this is a duplicate location name and false otherwise.</returns>
        public override bool IsDuplicateLocation(string name, int locationId)
        {
            // An empty or null location name is never a duplicate.
            if (ValueUtility.IsEmptyOrNullString(name))
            {
                return false;
            }

            DBSession session = DBSession.OpenNew(GetComponentCredentials());
            try
            {
                using (session = session.Connect())
                {
                    // The matches come from the same LocationDAO.FindByName call that
                    // FindLocationsByName exposes.
                    LocationCollection matches = LocationDAO.Instance().FindByName(session, name);
                    return IsDuplicateValueInList(matches, locationId);
                }
            }
            finally
            {
                session.Close();
            }
        }
        #endregion

        #region "Department Search Methods"
        public override SearchHandler SearchDepartments(DBSession session, string searchTerms)
        {
            ValueUtility.AssertNotNullObject("session", session);

            // The handler is only described here, with the session's credentials, search name and
            // terms. It is returned without running a search, and GetDepartmentSearchResults reads
            // its Results once IsCompleted is true.
            SearchHandler handler = new SearchHandler(session.Credentials);
            handler.SearchName = DepartmentSearchName;
            handler.SearchTerms = searchTerms;

            return handler;
        }

        public override DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler)
        {
            // Returns null while the search is still running, so callers ask again later, not
            // treat null as no matches.
            if (!searchHandler.IsCompleted)
            {
                return null;
            }

            DataSet results;
            using (Search search = SearchFactory.GetInstance(session.Credentials))
            {
                TableDefinitionCollection tableDefinitions = new TableDefinitionCollection();
                // Only the DEPT table and its DEPT_ID key are defined. No extra columns are added,
                // unlike the user and technician result sets.
                tableDefinitions.Add(new TableDefinition("DEPT", "DEPT_ID"));

                results = search.GetSearchResultsAsDataSet(session.Credentials, searchHandler.Results, tableDefinitions);
            }

            return results;
        }
        #endregion

        #region "Location Search Methods"
        public override SearchHandler SearchLocations(DBSession session, string searchTerms)
        {
            ValueUtility.AssertNotNullObject("session", session);

            // Built the same way as SearchDepartments, but with LocationSearchName.
            SearchHandler handler = new SearchHandler(session.Credentials);
            handler.SearchName = LocationSearchName;
            handler.SearchTerms = searchTerms;

            return handler;
        }

        public override DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler)
        {
            if (!searchHandler.IsCompleted)
            {
                return null;
            }

            DataSet results;
            using (Search search = SearchFactory.GetInstance(session.Credentials))
            {
                TableDefinitionCollection tableDefinitions = new TableDefinitionCollection();
                // The result set is keyed on the LOCATION table's ID column.
                tableDefinitions.Add(new TableDefinition("LOCATION", "ID"));

                results = search.GetSearchResultsAsDataSet(session.Credentials, searchHandler.Results, tableDefinitions);
            }

            return results;
        }
        #endregion

        #region "User Search Methods"
        public override SearchHandler SearchUsers(DBSession session, string searchTerms)
        {
            ValueUtility.AssertNotNullObject("session", session);

            // Built the same way as SearchDepartments, but with UserSearchName.
            SearchHandler handler = new SearchHandler(session.Credentials);
            handler.SearchName = UserSearchName;
            handler.SearchTerms = searchTerms;

            return handler;
        }

        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
        {
            if (!searchHandler.IsCompleted)
            {
                return null;
            }

            DataSet results;
            using (Search search = SearchFactory.GetInstance(session.Credentials))
            {
                TableDefinitionCollection tableDefinitions = new TableDefinitionCollection();
                // The TIUSER table is keyed on USERID. The columns added below are the fields the
                // user result set carries.
                TableDefinition table = new TableDefinition("TIUSER", "USERID");

                table.Columns.Add("FULLNAME");
                table.Columns.Add("TITLE");
                table.Columns.Add("PHONE");
                table.Columns.Add("EMAILADDR");
                table.Columns.Add("FAX");
                table.Columns.Add("DEPT_NUM");
                table.Columns.Add("DEPT");
                table.Columns.Add("LOCATION");
                table.Columns.Add("USERDEF_1");
                table.Columns.Add("USERDEF_2");
                table.Columns.Add("LOGIN");
                table.Columns.Add("EMPLOYEE_ID");
                tableDefinitions.Add(table);

                results = search.GetSearchResultsAsDataSet(session.Credentials, searchHandler.Results, tableDefinitions);
                // Collects the rows to drop first. Removing rows from the table while the foreach
                // below is enumerating it would make the enumeration throw.
                List<DataRow> rowsToDelete = new List<DataRow>(filteredOutIds.Count);
                // Filtering is skipped when no ids are filtered out, or when the search returned
                // no data set or no table.
                if (filteredOutIds.Count > 0 && results != null && results.Tables.Count > 0)
                {
                    foreach (DataRow row in results.Tables[0].Rows)
                    {
                        // USERID is cast straight to int, so the column must hold int values for
                        // this cast to succeed.
                        if (filteredOutIds.Contains((int)row["USERID"]))
                        {
                            rowsToDelete.Add(row);
                            // Scanning stops once as many rows as filtered ids are collected.
                            // Example: with 3 ids to drop, the loop ends after the third matching
                            // row.
                            if (rowsToDelete.Count == filteredOutIds.Count)
                            {
                                break;
                            }
                        }
                    }

                    // Removal happens after the loop has finished, on the stored rows only.
                    foreach (DataRow row in rowsToDelete)
                    {
                        results.Tables[0].Rows.Remove(row);
                    }
                }
            }

            return results;
        }

        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler)
        {
            // Delegates with an empty id list, so no rows are removed.
            return GetUserSearchResults(session, searchHandler, new IdCollection());
        }
        #endregion

        #region "Technician Search Methods"
        public override SearchHandler SearchTechnicians(DBSession session, string searchTerms)
        {
            ValueUtility.AssertNotNullObject("session", session);

            // Built the same way as SearchDepartments, but with TechnicianSearchName.
            SearchHandler handler = new SearchHandler(session.Credentials);
            handler.SearchName = TechnicianSearchName;
            handler.SearchTerms = searchTerms;

            return handler;
        }

        /// <summary>
        /// Takes credentials instead of a session, so results can be read without opening a
        /// database session. The SearchHandler must be complete, or null is returned.
        /// </summary>
        public override DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler)
        {
            if (!searchHandler.IsCompleted)
            {
                return null;
            }

            DataSet results;
            using (Search search = SearchFactory.GetInstance(securityCredentials))
            {
                TableDefinitionCollection tableDefinitions = new TableDefinitionCollection();
                // The STAF table is keyed on ID. Its listed columns, including EXT and LOGIN,
                // shape the technician result set.
                TableDefinition table = new TableDefinition("STAF", "ID");
                table.Columns.Add("NAME");
                table.Columns.Add("TITLE");
                table.Columns.Add("PHONE");
                table.Columns.Add("EXT");
                table.Columns.Add("DEPT");
                table.Columns.Add("DEPT_NUM");
                table.Columns.Add("EMAILADDR");
                table.Columns.Add("FAX");
                table.Columns.Add("LOGIN");
                tableDefinitions.Add(table);

                results = search.GetSearchResultsAsDataSet(securityCredentials, searchHandler.Results, tableDefinitions);
            }

            return results;
        }

        public override DataSet GetTechnicianSearchResults(SearchHandler searchHandler)
        {
            // Reads the results under the component's own credentials instead of a caller's.
            return GetTechnicianSearchResults(GetComponentCredentials(), searchHandler);
        }
        #endregion

        #region "File Storage Methods"
        /// <summary>
        /// Gets an attachment file by quering the file store with the repository name, the foreign key and attachment name
        /// </summary>
        /// <param name="repositoryName">the repository for which the file is being queryied.</param>
        /// <param name="Id">the foreign key for the entity that this file belongs to</param>
        /// <param name="attachmentName">the complete path of the attachment for which the content should be returned</param>
        /// <returns>byte array of the contents of the requested file.</returns>
        public override byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            // The storage key is built from the owner id and the attachment name. Create, Get and
            // Delete must use the same pair to address the same file.
            string filestorageKey = FileStoragePath.GetFileStoragePath(Id, attachmentName);
            FileContent fileContent;

            // The file store is obtained with null credentials and disposed right after the read.
            using (FileStorage store = FileStorageFactory.GetInstance(null))
            {
                fileContent = store.Get(repositoryName, filestorageKey);
            }

            // Only the raw bytes of the stored FileContent are returned.
            return fileContent.RawBytes;
        }

        /// <summary>
        /// Deletes an attachment file by quering the file store with the repository name, the foreign key and attachment name
        /// </summary>
        /// <param name="repositoryName">the repository for which the file is being queryied.</param>
        /// <param name="Id">the foreign key for the entity that this file belongs to</param>
        /// <param name="attachmentName">the complete path of the attachment for which the content should be deleted</param>
        public override void DeleteFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            // Builds the same key as GetFileAttachment and CreateFileAttachment, so it removes
            // exactly the file stored under that id and name.
            string filestorageKey = FileStoragePath.GetFileStoragePath(Id, attachmentName);
            using (FileStorage store = FileStorageFactory.GetInstance(null))
            {
                store.Delete(repositoryName, filestorageKey);
            }
        }

        /// <summary>
        /// Deletes file attachments by querying the file store with the repository name, the foreign key and attachment name
        /// </summary>
        /// <param name="repositoryName">the repository for which the file is being queryied.</param>
        /// <param name="Id">the foreign key for the entity that this file belongs to</param>
        public override void DeleteFileAttachments(string repositoryName, int Id)
        {
            // Deletes under the key made of the id alone, unlike the single-file methods, which
            // key on id and attachment name together.
            string folderKey = Id.ToString();
            using (FileStorage store = FileStorageFactory.GetInstance(null))
            {
                store.Delete(repositoryName, folderKey);
            }
        }

        /// <summary>
        /// Creates an attachment file by quering the file store with the repository name, the foreign key and attachment name
        /// </summary>
        /// <param name="repositoryName">the repository for which the file is being queryied.</param>
        /// <param name="Id">the foreign key for the entity that this file belongs to</param>
        /// <param name="attachmentName">the complete path of the attachment for which the content should be returned</param>
        public override void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName)
        {
            string filestorageKey = FileStoragePath.GetFileStoragePath(Id, attachmentName);
            using (FileStorage store = FileStorageFactory.GetInstance(null))
            {
                // The byte array is wrapped in a new FileContent and stored under the id-and-name
                // key that GetFileAttachment later reads.
                store.Create(new FileContent(fileContent), repositoryName, filestorageKey);
            }
        }
        #endregion

        #region "Guided Task Methods"
        /// <summary>
        /// When the application starts up, the GT progress is read into memory.  If the user decides to reset their GT progress
        /// we also need to reset the applicaiton.GuidedTask in memory.  This call resets the progress in memory globally.
        /// </summary>
        /// <param name="clientCredentials">the credentials of the calling client</param>
        /// <param name="technicianIdToReset">the technician whose progress is reset</param>
        public override void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset)
        {
            // The session uses the caller's credentials, not the component's, so the deletion runs
            // under the caller's identity.
            DBSession session = DBSession.OpenNew(clientCredentials);

            try
            {
                using (session = session.Connect())
                {
                    // GetAllGuidedTaskLogsByTechnicianId is used, not
                    // GetGuidedTaskLogsByTechnicianId, so every log entry the DAO returns for the
                    // technician is deleted.
                    GuidedTaskLogCollection logEntries = GetAllGuidedTaskLogsByTechnicianId(session, technicianIdToReset);
                    foreach (GuidedTaskLog entry in logEntries)
                    {
                        GuidedTaskLogDAO.Instance().Delete(session, entry);
                    }
                }

                // Deletions are committed with a single SaveChanges after the loop.
                session.SaveChanges();
            }
            catch (Exception e)
            {
                // Every failure is logged and wrapped in an AdministrationException. The finally
                // block still closes the session.
                Log.Error(e);
                throw new AdministrationException(e);
            }
            finally
            {
                session.Close();
            }
        }
        #endregion

        #region "Directory Importer Methods"
        /// <summary>
        /// Executes the directory importer
        /// </summary>
        /// <param name="isRequestedMonitoringCycle">True if the daily monitoring cycle should be performed</param>
        public override void ImportDirectoryData(bool isRequestedMonitoringCycle)
        {
            // Each configured location is processed in turn. A failure in one is caught inside the
            // loop and does not stop the rest.
            DirectoryLocationCollection dirLocations = DirectoryImportManager.GetAllDirectoryLocations();

            foreach (DirectoryLocation location in dirLocations)
            {
                // A fresh state for each location keeps its script, cache and counts separate from
                // the previous location.
                DirectoryImportState state = new DirectoryImportState();

                try
                {
                    // An unlicensed connector type is logged and skipped. The continue inside the
                    // try also skips LogImportResults below, so such a location logs no import
                    // results.
                    if (!IsDirectoryConnectorLicensed(location.DirectoryType))
                    {
                        Log.Warn("Directory Location type [{0}] for location '{1}' is not licensed. Skipping...", location.DirectoryType, location.Location);
                        continue;
                    }

                    // Locations that CanProcessLocation rejects are skipped the same way, with no
                    // result log.
                    if (!DirectoryImportManager.CanProcessLocation(location))
                    {
                        continue;
                    }

                    if (location.DirectoryType == DirectoryType.ActiveDirectory)
                    {
                        // The flat domain name is looked up only for ActiveDirectory locations
                        // that prepend the domain name. Other locations leave FlatDomainName
                        // unset.
                        if (location.ShouldPrependDomainName)
                        {
                            state.FlatDomainName = DirectorySearchHelper.GetFlatDomainName(location.Location);
                        }
                    }

                    // Field mappings are validated before the script loads or any reader opens. A
                    // validation exception is caught below and logged as an import error.
                    DirectoryImportManager.ValidateFieldMappings(location);

                    state.ScriptText = DirectoryImportManager.LoadScriptText(location);

                    // Both the importer cache and the reader are disposed when the import finishes
                    // or throws.
                    using (DirectoryImporterCache importerCache = new DirectoryImporterCache(GetComponentCredentials()))
                    {
                        using (DirectoryReaderBase reader = DirectoryImportManager.CreateReader(location))
                        {
                            // The state gets the cache, then the reader gets the state, then the
                            // cache is initialized from the reader's location, and the handler is
                            // attached before Import. Import raises SynchronizeOne for objects as
                            // it reads, and OnSynchronizeOne expects state and cache to be ready.
                            state.Cache = importerCache;
                            reader.ClientRequestState = state;
                            importerCache.Initialize(reader.DirectoryLocation);
                            reader.SynchronizeOne += new DirectoryReaderBase.ImportDelegate(OnSynchronizeOne);
                            reader.Import();
                        }
                    }
                }
                catch (Exception e)
                {
					// A missing user name is logged as an empty string. The same exception is also
					// written to the system log with the location, the user object class and a
					// full exception report.
					Log.Error(e, "Exception when processing directory location {0} with user {1}.", location.Location, location.UserName ?? "");
                    SystemLogHelper.Create(Context.BrariVan, EventType.Error, ImportErrorMetadataId, ImportErrorDetailsMetadataId, location.Location, location.GetUserObjectClass(), location.UserName ?? "", ErrorUtility.GetExceptionReport(e));
                }

                // Runs after a successful import and after a caught exception, but not for
                // locations skipped by continue.
                DirectoryImportManager.LogImportResults(location, state, isRequestedMonitoringCycle);
            }
        }

        /// <summary>
        /// Executes when a directory object is found in the import cache; for instance during sychronization if a department object
        /// is discovered in the import cache it will be processed again.
        /// </summary>
        /// <param name="args">The import arguments holding the directory object, the reader and the import state</param>
        private void OnSynchronizeOne(ImportArgs args)
        {
            // Handles each SynchronizeOne event from the reader. Without a DirectoryImportState or
            // a directory object it returns quietly.
            DirectoryImportState state = args.State as DirectoryImportState;
            if (state == null || args.DirectoryObject == null)
                return;

            // Each object is processed under component credentials, using the reader and the
            // shared state. The result feeds the import counts.
            DirectoryObjectProcessResult result = EntityImporter.Process(GetComponentCredentials(), args.Reader, args.DirectoryObject, state);

            // Checkpoint items are flagged so UpdateImportStateResult can treat them differently
            // from ordinary objects.
            bool isCheckpointObject = args.DirectoryObject.ItemType == ItemType.Checkpoint;
            DirectoryImportManager.UpdateImportStateResult(state, result, isCheckpointObject);
        }

        /// <summary>
        /// Verifies that this import location is licensed for this type of data
        /// type.
        /// </summary>
        private bool IsDirectoryConnectorLicensed(DirectoryType directoryType)
        {
            using (Licensing licensing = LicensingFactory.GetInstance(GetComponentCredentials()))
            {
                // The UserSyncConnectors item must be licensed at all. Otherwise every directory
                // type is refused before the value is examined.
                LicenseItem item = licensing.GetLicense().GetLicenseItem(LicenseItemName.UserSyncConnectors);

                if (!item.IsLicensed)
                    return false;

                string licenseType = LicenseItemUnknown;

                switch (directoryType)
                {
                    case DirectoryType.ActiveDirectory:
                        licenseType = LicenseItemAD;
                        break;
#pragma warning disable TI1011
                    case DirectoryType.LightweightDirectoryAccessProtocol:
#pragma warning restore TI1011
                        licenseType = LicenseItemLDAP;
                        break;
                }

                // The match is a substring search over the item's value. Example: a value
                // containing ADS allows ActiveDirectory; LDAP locations need LDAP somewhere in the
                // value.
                return item.Value.IndexOf(licenseType) >= 0;
            }
        }

        /// <summary>
        /// This will search for all directory computer for reporting
        /// significant objects found in the directory location.
        /// </summary>
        public override DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation directoryLocation)
        {
            try
            {
                // The reader is created with ComputerObjectClassFilter, so only computer objects
                // are read. Results are returned from inside the using block before the reader is
                // disposed.
                using (DirectoryReaderBase reader = DirectoryImportManager.CreateReader(directoryLocation, ComputerObjectClassFilter))
                {
                    reader.Import();
                    return reader.Results;
                }
            }
            catch (Exception exception)
            {
                // The failure is logged with the filter and the location, then rethrown with
                // throw; so the original stack trace is kept.
                Log.Error(exception, "Looking for directory objects of class {0} in location {1}", ComputerObjectClassFilter, directoryLocation);
                throw;
            }
        }

        /// <summary>
        /// Fetches the directory's schema as a collection of strings.
        /// </summary>
        /// <param name="directoryLocation">The directory location</param>
        /// <returns>The schema of the directory</returns>
        public override StringList FetchDirectorySchema(DirectoryLocation directoryLocation)
        {
            // Passed straight to DirectoryImportManager. No licensing check is made here, unlike
            // ImportDirectoryData.
            return DirectoryImportManager.FetchDirectorySchema(directoryLocation);
        }
        #endregion
        #endregion

        #region "Private Methods"
        private int GetLicenseCount(LicenseItemName itemName)
        {
            int totalLicenseCount = 0;

            // The licensing component is opened under component credentials and disposed once the
            // quantity is read.
            using (Licensing licensing = LicensingFactory.GetInstance(GetComponentCredentials()))
            {
                License license = licensing.GetLicense();
                // An invalid license logs a warning and yields 0. Every availability check built
                // on this count then sees no licenses.
                if (!license.IsValid)
                {
                    Log.Warn("License not Valid: Cannot return license quantity");
                }
                else
                {
                    totalLicenseCount = license.GetLicenseItemQuantity(itemName);
                }
            }

            return totalLicenseCount;
        }

        private void SetLicenseTypeField(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            // EndUser is rejected because technician license types are the technician values.
            // End-user licensing is the self-service flag that AllocateSelfServiceLicense sets.
            ValueUtility.AssertValuesNotEqual(licenseTypeValue, LicenseTypeValue.EndUser);

            // Looks up the LicenseType entity for the value, then writes it into the technician's
            // private field named by LicenseTypeFieldName.
            LicenseType licenseType = LicenseTypeDAO.Instance().GetLicenseTypeByValue(session, licenseTypeValue);
            FieldInfo licenseTypeField = technician.GetType().GetField(LicenseTypeFieldName, BindingFlags.NonPublic | BindingFlags.Instance);
            licenseTypeField.SetValue(technician, licenseType);
        }

        /// <summary>
        /// Determines if the request should come from an administrator
        /// </summary>
        /// <param name="credentials">The credentials of this session</param>
        /// <returns>True if its an admin</returns>
        private bool IsAdministrator(SecurityCredentials credentials)
        {
            // The Security instance is created for this single check and disposed right after it.
            using (Security security = SecurityFactory.GetInstance())
            {
                return security.IsAdministrator(credentials);
            }
        }
        #endregion

        #region "OnInit Methods"
        public override void OnInit(object initData)
        {
            // Repeated OnInit calls do nothing. The only way to run initialization again is
            // OnReinit, which clears the flag first.
            if (_isInitialized)
            {
                return;
            }

            _isInitialized = true;
        }

        /// <summary>
        /// The register, dispose and release hooks below do nothing. This component holds no
        /// resources that need releasing at those points.
        /// </summary>
        public override void OnRegister()
        {
        }

        public override void OnDispose()
        {
        }

        public override void OnRelease()
        {
        }
        #endregion

        #region "IAdministrationService Methods"
        private PreviewReportConfiguration GetPreviewReportConfiguration(string configurationFileName, string moduleSectionName,
            string templateSectionName, string styleSheetFileName)
        {
            // The cache key is the style sheet file name alone. Calls with the same style sheet
            // share one configuration whatever file, module or template section they name.
            PreviewReportConfiguration previewConfig;

            if (_previewReportConfigurationCache.ContainsKey(styleSheetFileName))
            {
                previewConfig = _previewReportConfigurationCache[styleSheetFileName];
            }
            else
            {
                previewConfig = new PreviewReportConfiguration();

                // Get Configuration
                ConfigurationSection rootSection = RampComponentConfiguration.GetComponentConfiguration(configurationFileName);
                // The configuration path runs from the root section to the module section and then
                // the template section. previewData supplies the queries and previewLocalization
                // supplies the labels.
                ConfigurationSection moduleSection = rootSection.GetSubsection(moduleSectionName, true);
                ConfigurationSection templateSection = moduleSection.GetSubsection(templateSectionName, true);
                ConfigurationSection previewSection = templateSection.GetSubsection("previewData", true);
                ConfigurationSection localizationSection = templateSection.GetSubsection("previewLocalization", true);

                ConfigurationParametersDictionary configParameters = previewSection.GetParameters();

                // The fields value is a semicolon-separated list of label texts that
                // TranslateXSLTemplate later replaces in the style sheet.
                previewConfig.LocalizationStrings = localizationSection.GetStringParameterValue("fields", true);

                int tableCount = configParameters.Count;
                // The Tables array is sized by the number of previewData parameters. Each
                // parameter's index attribute must lie in 0 to count - 1.
                previewConfig.Tables = new string[tableCount];

                StringBuilder queryBuilder = new StringBuilder();

                int tableIndex = 0;
                // Table names go to the slot their index attribute names, but SQL text is appended
                // in dictionary enumeration order, each followed by a semicolon. Example: two
                // parameters give "sqlA;sqlB;".
                foreach (ConfigurationParameter tablequeryParameter in configParameters.Values)
                {
                    tableIndex = System.Convert.ToInt32(tablequeryParameter.GetAttribute("index").Value);
                    previewConfig.Tables[tableIndex] = tablequeryParameter.GetAttribute("tableName").Value;
                    queryBuilder.AppendFormat("{0};", tablequeryParameter.GetAttribute("sql").Value);
                }

                // GetDatasetForPreview later formats the record id into this combined text and
                // splits it back on semicolons.
                previewConfig.UnformattedQueries = queryBuilder.ToString();
                // The style sheet is null when its configuration section is missing, and
                // GetPreviewReport then returns an empty string.
                previewConfig.StyleSheet = GetPreviewReportStyleSheet(styleSheetFileName);

                // TryAdd is reached only after a ContainsKey miss; when two calls build the same
                // configuration at once, the first one stored stays. If an exception occurs earlier
                // in this branch, nothing is cached and the next call rebuilds the configuration.
                _previewReportConfigurationCache.TryAdd(styleSheetFileName, previewConfig);
            }

            return previewConfig;
        }

        private string GetPreviewReportStyleSheet(string styleSheetFileName)
        {
            string result = null;
            byte[] styleSheetBytes;
            // The style sheet is found through the PreviewPaneConfig locator and read as binary
            // content.
            ConfigurationLocator styleSheetLocator = ConfigurationLocatorFactory.GetPreviewPaneConfigurationLocator(@"PreviewPaneConfig", styleSheetFileName);
            using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection section = configuration.GetRootSection(styleSheetLocator, ConfigurationContentType.Binary);
                if (section != null)
                {
                    styleSheetBytes = section.ConfigurationData.Content;
                    // The bytes are decoded as ASCII, so any byte above 127 becomes a question
                    // mark in the style sheet text.
                    result = System.Text.Encoding.ASCII.GetString(styleSheetBytes);
                }
            }
            return result;
        }

        private DataSet GetDatasetForPreview(DBSession session, PreviewReportConfiguration previewConfiguration, int recordId)
        {
            DataSet returnSet = new DataSet();

            // The record id replaces every {0} in the combined SQL, so literal braces in the
            // queries must be doubled. The dialect helper normalizes the text before formatting.
            string combinedQueryString = string.Format(DatabaseDialectHelper.NormalizeQuery(previewConfiguration.UnformattedQueries), recordId);

            // Splitting on semicolons means each query must itself be free of semicolons. The
            // trailing semicolon leaves an empty last piece that the loop never reaches.
            string[] queryStrings = combinedQueryString.Split(new char[] { ';' });

            // The loop runs once per table, and query i fills table i. Example: Tables ["A","B"]
            // with pieces ["qA","qB",""] runs qA into A and qB into B.
            for (int tableIndex = 0; tableIndex < previewConfiguration.Tables.Length; tableIndex++)
            {
                string[] tableNames = new string[] { previewConfiguration.Tables[tableIndex] };

                DataSet data;
                using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
                {
                    // Each query runs separately through its own data access instance, named after
                    // its single table.
                    data = access.ExecuteSQLQueryAsDataSet(session, queryStrings[tableIndex], tableNames, false);
                }

                // Note some hackery to make the MSSQL columns match the Oracle columns.  This should
                // fix graphics and fuzzy font issues in some of the reports.
                foreach (DataColumn column in data.Tables[0].Columns)
                {
                    // Column names are upper-cased so the style sheet can rely on one spelling
                    // whatever case the database returns.
                    column.ColumnName = column.ColumnName.ToUpper();
                }

                // Loading into returnSet with the table name adds each query's rows as its own
                // named table, so the XML holds one element set per table.
                returnSet.Load(data.CreateDataReader(), LoadOption.OverwriteChanges, tableNames);
            }

            return returnSet;
        }

        private string TransformDataSet(DataSet dataSet, string xslString)
        {
            // Get Empty XML doc
            XmlDocument baseDoc = new XmlDocument();
            // The whole DataSet is serialized with GetXml and parsed back into an XmlDocument,
            // which serves as the transform's input.
            baseDoc.LoadXml(dataSet.GetXml());

            XslCompiledTransform transformer = new XslCompiledTransform();

            // Parse the XSL file
            XmlReader reader = XmlReader.Create(new StringReader(xslString));
            XsltSettings settings = new XsltSettings(true, true);
            // The style sheet text is compiled from a string reader. The XsltSettings object is
            // passed with both of its options set to true.
            transformer.Load(reader, settings, null);

            // Transform to string
            using (MemoryStream stream = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(stream, Encoding.Unicode);
                transformer.Transform(baseDoc.CreateNavigator(), writer);
                // The writer encodes UTF-16, and the stream bytes are decoded with the same
                // Unicode encoding, so the output string matches what was written.
                return Encoding.Unicode.GetString(stream.ToArray());
            }
        }

        private string TranslateXSLTemplate(ILocalizer localizer, string xslString, string nativeFieldNames)
        {
            string translatedTemplate = xslString;
            // Each semicolon-separated label text is localized and replaced in turn, so every
            // replacement sees the template left by the previous one.
            string[] fields = nativeFieldNames.Split(new char[] { ';' });

            if (fields.Length > 0)
            {
                for (int fieldIndex = 0; fieldIndex < fields.Length; fieldIndex++)
                {
                    translatedTemplate = TranslateXSLLabel(localizer, translatedTemplate, fields[fieldIndex]);
                }
            }
            return translatedTemplate;
        }

        private int GenerateIdForString(string stringKey)
        {
            // The trimmed, upper-cased key is hashed, and a positive hash is negated, so the id is
            // never positive. Example: 12345 becomes -12345, while -7 and 0 stay as they are.
            int hashCode = stringKey.Trim().ToUpper().GetHashCode();
            if (hashCode > 0)
            {
                // our service will return -number if the label does not exist
                // in the metadata db and this is the same logic TEG uses
                // when defining a new string key in the db.
                hashCode = -hashCode;
            }

            return hashCode;
        }

        private string LocalizePreviewResource(ILocalizer localizer, string resourceKey)
        {
            // Derived ids are looked up as negative metadata ids, matching the convention
            // described inside GenerateIdForString.
            int stringMetadataId = GenerateIdForString(resourceKey);

            string localizedString = localizer.GetLabelLocalized(stringMetadataId);

            // Append mark up information.
            if (ValueUtility.IsEmptyOrNullString(localizedString) || localizedString == "Undefined")
            {
                // Missing or Undefined labels are shown with the key and id attached, so the gap
                // is visible in the report. Example: key Name, id -12345 and text Undefined give
                // "Undefined Name -12345".
                localizedString = localizedString + " " + resourceKey + " " + stringMetadataId;
            }

            return localizedString;
        }

        private string TranslateXSLLabel(ILocalizer localizer, string xslString, string labelString)
        {
            string translatedString = this.LocalizePreviewResource(localizer, labelString);
            // The localized text is escaped for XML before it goes into the style sheet, so
            // characters like < do not break the XSL markup.
            translatedString = StringUtility.EscapeTextForXML(translatedString);
            // Replace changes every occurrence of the label text, including occurrences inside
            // longer text in the style sheet.
            return xslString.Replace(labelString, translatedString);
        }

        public override string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            string htmlDocument = string.Empty;

            // The configuration comes from the cache when the style sheet name was seen before,
            // even if the other three names differ.
            PreviewReportConfiguration previewConfig = GetPreviewReportConfiguration(configurationFileName, moduleSectionName,
                templateSectionName, styleSheetFileName);

            // Without a style sheet no query runs, and the result is an empty string.
            if (ValueUtility.IsNotEmptyOrNullString(previewConfig.StyleSheet))
            {
                System.Data.DataSet dataSet = GetDatasetForPreview(dbSession, previewConfig, recordId);
                // Labels are translated with the default localizer, not a caller-specific one.
                string localizedXSL = TranslateXSLTemplate(Localization.GetDefaultLocalizer(), previewConfig.StyleSheet, previewConfig.LocalizationStrings);

                htmlDocument = TransformDataSet(dataSet, localizedXSL);
            }

            return htmlDocument;
        }

        public override int GetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate)
        {
            using (BrariVan.Core.DataAccess.DataAccess access = DataAccessFactory.GetInstance())
            {
                // The window ends at the database server's current time, not the local clock, so
                // announcements are counted up to the server's notion of now.
                DateTime currentDate = access.GetCurrentServerTime(false);
                return AnnouncementDAO.Instance().GetNewAnnouncementCount(dbSession, lastCheckDate, currentDate);
            }
        }

        public override GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId)
        {
            // The grid key is the asset type name followed by HardwareTreeViewKeySuffix, and only
            // Local views are asked for.
            return FindGridViews(dbSession, systemAssetTypeName + HardwareTreeViewKeySuffix, "Local", technicianId);
        }

        public override GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
        {
            GridView view = null;

            // All three conditions must hold: the view id, the hardware grid key, and either a
            // shared view with no technician or this technician's own Local view.
            IList criteria = new object[]
            {
                Parameter.Equal("Id", viewId),
                Parameter.Equal("GridKey", systemAssetTypeName + HardwareTreeViewKeySuffix),
                Parameter.Or(Parameter.IsNull("TechnicianId"), Parameter.And(Parameter.Equal("Type", "Local"), Parameter.Equal("TechnicianId", technicianId)))
            };

            // The two trailing arguments 1, 1 limit how much the DAO returns. Only the first
            // returned view is used.
            IList gridViews = GridViewDAO.Instance().Retrieve(dbSession, criteria, null, 1, 1);

            if (gridViews.Count > 0)
            {
                // view stays null when nothing matches.
                view = (GridView)gridViews[0];
            }

            return view;
        }

        public override GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName)
        {
            IList criteria = new object[]
            {
                Parameter.Equal("GridKey", systemAssetTypeName + HardwareTreeViewKeySuffix),
                Parameter.Equal("Type", "System")
            };

            // System views for the hardware key are ordered by DisplayOrder ascending, and the
            // first one is taken as the default.
            IList orders = new Order[] { new Order("DisplayOrder", "Ascending") };
            IList gridViews = GridViewDAO.Instance().Retrieve(dbSession, criteria, orders, 1, 1);

            return (GridView)gridViews[0];
        }

        public override GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId)
        {
            // A view qualifies by name when it is a System view or belongs to the given
            // technician.
            IList criteria = new object[]
            {
                Parameter.Equal("Name", gridViewName),
                Parameter.Or(Parameter.Equal("Type", "System"), Parameter.Equal("TechnicianId", technicianId))
            };

            IList gridViews = GridViewDAO.Instance().Retrieve(dbSession, criteria);

            return new GridViewCollection(gridViews);
        }

        public override GridView GetDefaultGridView(DBSession dbSession, String gridKey)
        {
            // Two equality criteria select System views for the given grid key. DisplayOrder
            // ascending picks the first as the default, as in GetDefaultHardwareTreeView.
            IList criteria = new EqualParameter[2];

            criteria[0] = Parameter.Equal("GridKey", gridKey);
            criteria[1] = Parameter.Equal("Type", "System");

            IList orders = new Order[] { new Order("DisplayOrder", "Ascending") };
            IList gridViews = GridViewDAO.Instance().Retrieve(dbSession, criteria, orders, 1, 1);

            return (GridView)gridViews[0];
        }
        #endregion

        #region "Instance Methods"
        /// <summary>
        /// Assigned through the internal setter by code in the same assembly and read back
        /// unchanged.
        /// </summary>
        public InstanceCreationStrategyType CreationStrategyType
        {
            get { return _creationStrategyType; }
            internal set { _creationStrategyType = value; }
        }

        public override void OnReinit(object initData)
        {
            // Logged with InfoForce under the administration service category, then the init flag
            // is cleared so OnInit runs its body again.
            Log.InfoForce(Administration.ServiceLoggingCategory, "Reinitializing Administration Service...");
            _isInitialized = false;
            OnInit(initData);
        }

        /// <summary>
        /// The observer is stored and returned as given. Nothing in this class notifies it.
        /// </summary>
        public override AbstractAdministrationObserver Observer
        {
            [DebuggerNonUserCode]
            get { return _observer; }
            [DebuggerNonUserCode]
            set { _observer = value; }
        }

        /// <summary>
        /// Reports fixed placeholder values, N/A here and -1 for Port. Both setters discard the
        /// value assigned.
        /// </summary>
        public override string Host
        {
            [DebuggerNonUserCode]
            get { return "N/A"; }
            [DebuggerNonUserCode]
            set { }
        }

        [DebuggerNonUserCode]
        public override int Port
        {
            [DebuggerNonUserCode]
            get { return -1; }
            [DebuggerNonUserCode]
            set { }
        }
        #endregion

        #region "Data Access Methods"
        #region "Guided Task Log"
        /// <summary>
        /// The data access methods from here to the end of the class follow one pattern. Each calls
        /// a single DAO singleton method in the caller's session. A BaseException is rethrown as
        /// is, and any other exception is wrapped once in AdministrationException.
        /// </summary>
        public override void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o)
        {
            try
            {
                GuidedTaskLogDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The id is passed to Retrieve untyped, so its type must match what the DAO expects for
        /// the key.
        /// </summary>
        public override GuidedTaskLog GetGuidedTaskLog(DBSession session, object id)
        {
            try
            {
                return GuidedTaskLogDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls GetByTechnicianId. ResetGuidedTaskProgressForTechnician deletes through the GetAll
        /// variant below instead.
        /// </summary>
        public override GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            try
            {
                return GuidedTaskLogDAO.Instance().GetByTechnicianId(session, technicianId);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls GetAllByTechnicianId, the variant used when resetting guided task progress.
        /// </summary>
        public override GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            try
            {
                return GuidedTaskLogDAO.Instance().GetAllByTechnicianId(session, technicianId);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User"
        /// <summary>
        /// Loads a User through UserDAO.Retrieve with the untyped id.
        /// </summary>
        public override User GetUser(DBSession session, object id)
        {
            try
            {
                return UserDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Passes obtainLock to the DAO, which decides whether the retrieved user is locked.
        /// </summary>
        public override User GetUser(DBSession session, object id, bool obtainLock)
        {
            try
            {
                return UserDAO.Instance().Retrieve(session, id, obtainLock);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns the lighter UserInfo view. Convert(session, UserInfo) below turns such an info
        /// back into a full User.
        /// </summary>
        public override UserInfo GetUserInfo(DBSession session, object id)
        {
            try
            {
                return UserDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The Find variants return collections of every match, while the Get variants like
        /// GetByDomainUser below return a single User.
        /// </summary>
        public override UserCollection FindByDomainUser(DBSession session, string domainuser)
        {
            try
            {
                return UserDAO.Instance().FindByDomainUser(session, domainuser);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override User GetByDomainUser(DBSession session, string domainUser)
        {
            try
            {
                return UserDAO.Instance().GetByDomainUser(session, domainUser);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The single-user counterpart of FindBySID.
        /// </summary>
        public override User GetUserBySID(DBSession session, string sid)
        {
            try
            {
                return UserDAO.Instance().GetBySID(session, sid);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// TryGetDomainUserBySid calls this and reads only the first match.
        /// </summary>
        public override UserCollection FindBySID(DBSession session, string sid)
        {
            try
            {
                return UserDAO.Instance().FindBySID(session, sid);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override User Convert(DBSession session, UserInfo info)
        {
            try
            {
                return UserDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Persists through UserDAO.Persist. CreateUser and DeleteUser add license and reference
        /// rules that this direct call skips.
        /// </summary>
        public override void PersistUser(DBSession session, User o)
        {
            try
            {
                UserDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Unlocks by object, where UnlockUserById unlocks by id through the generic data access
        /// layer.
        /// </summary>
        public override bool UnlockUser(DBSession session, User lockableObject)
        {
            try
            {
                return UserDAO.Instance().Unlock(session, lockableObject);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls UserDAO.GetAllByLogin. IsUserLoginIdAvailable relies on this to see every user
        /// with the login.
        /// </summary>
        public override UserCollection FindUsersByLogin(DBSession session, string login)
        {
            try
            {
                return UserDAO.Instance().GetAllByLogin(session, login);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override User GetUserByLogin(DBSession session, string login)
        {
            try
            {
                return UserDAO.Instance().GetByLogin(session, login);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override User GetUserByFullName(DBSession session, string fullName)
        {
            try
            {
                return UserDAO.Instance().GetByFullName(session, fullName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserCollection GetAllUsers(DBSession session)
        {
            try
            {
                return UserDAO.Instance().GetAll(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Asset counts come from AssetDAO, not UserDAO.
        /// </summary>
        public override int GetAssetCount(DBSession session, User user)
        {
            try
            {
                return AssetDAO.Instance().GetAssetCountForUser(session, user);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Technician"
        /// <summary>
        /// Technician reads mirror the user ones, with Retrieve for the full object and
        /// RetrieveInfo for the lighter TechnicianInfo.
        /// </summary>
        public override Technician GetTechnician(DBSession session, object id)
        {
            try
            {
                return TechnicianDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override TechnicianInfo GetTechnicianInfo(DBSession session, object id)
        {
            try
            {
                return TechnicianDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser)
        {
            try
            {
                return TechnicianDAO.Instance().FindByDomainUser(session, domainuser);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Technician GetTechnicianByDomainUser(DBSession session, string domainUser)
        {
            try
            {
                return TechnicianDAO.Instance().GetByDomainUser(session, domainUser);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Technician GetTechnicianBySID(DBSession session, string sid)
        {
            try
            {
                return TechnicianDAO.Instance().GetBySID(session, sid);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Used by TryGetTechnicianDomainUserBySid and TryGetTechnicianLoginBySid, which read only
        /// the first match.
        /// </summary>
        public override TechnicianCollection FindTechniciansBySID(DBSession session, string sid)
        {
            try
            {
                return TechnicianDAO.Instance().FindBySID(session, sid);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Technician GetTechnicianByName(DBSession session, string name)
        {
            try
            {
                return TechnicianDAO.Instance().GetByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Technician GetTechnicianByLogin(DBSession session, string login)
        {
            try
            {
                return TechnicianDAO.Instance().GetByLogin(session, login);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns TechnicianInfo objects matching the name, from TechnicianDAO.FindInfosByName.
        /// </summary>
        public override TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name)
        {
            try
            {
                return TechnicianDAO.Instance().FindInfosByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login)
        {
            try
            {
                return TechnicianDAO.Instance().GetInfoByLogin(session, login);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls TechnicianDAO.GetAllByName, the same call IsDuplicateTechnicianName makes.
        /// </summary>
        public override TechnicianCollection FindTechniciansByName(DBSession session, string name)
        {
            try
            {
                return TechnicianDAO.Instance().GetAllByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls TechnicianDAO.GetAllByLogin, the same call IsDuplicateTechnicianLogin makes.
        /// </summary>
        public override TechnicianCollection FindTechniciansByLogin(DBSession session, string login)
        {
            try
            {
                return TechnicianDAO.Instance().GetAllByLogin(session, login);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override TechnicianCollection GetAllTechnicians(DBSession session)
        {
            try
            {
                return TechnicianDAO.Instance().GetAll(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Logged-in technicians come from UserSessionDAO, the source IsTechnicianLoggedIn also
        /// uses.
        /// </summary>
        public override TechnicianCollection GetAllLoggedInTechnicians(DBSession session)
        {
            try
            {
                return UserSessionDAO.Instance().GetAllLoggedInTechnicians(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The session overload that GetAllTechnicianInfos(SecurityCredentials) calls after its
        /// administrator check.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos(DBSession session)
        {
            try
            {
                return TechnicianDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Technician Convert(DBSession session, TechnicianInfo info)
        {
            try
            {
                return TechnicianDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Policy"
        /// <summary>
        /// Returns whatever PolicyDAO.Create returns, typed as object.
        /// </summary>
        public override object CreatePolicy(DBSession session, Policy o)
        {
            try
            {
                return PolicyDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdatePolicy(DBSession session, Policy o)
        {
            try
            {
                PolicyDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Deletes any policy given. The public-policy rule applies only inside DeleteTechnician.
        /// </summary>
        public override void DeletePolicy(DBSession session, Policy o)
        {
            try
            {
                PolicyDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Policy GetPolicy(DBSession session, object id)
        {
            try
            {
                return PolicyDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Policy GetPolicy(DBSession session, string name)
        {
            try
            {
                return PolicyDAO.Instance().Get(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyCollection GetAllPublicPolicies(DBSession session)
        {
            try
            {
                return PolicyDAO.Instance().GetAllPublic(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistPolicy(DBSession session, Policy o)
        {
            try
            {
                PolicyDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns the same default policy that PersistTechnician attaches technicians to when they
        /// have none.
        /// </summary>
        public override Policy GetDefaultPolicy(DBSession session)
        {
            try
            {
                return PolicyDAO.Instance().GetDefault(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// PolicyDAO.GetPoliciesByName supplies every policy matching the name.
        /// </summary>
        public override PolicyCollection FindPoliciesByName(DBSession session, string name)
        {
            try
            {
                return PolicyDAO.Instance().GetPoliciesByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyInfo GetPolicyInfo(DBSession session, object id)
        {
            try
            {
                return PolicyDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Policy Convert(DBSession session, PolicyInfo info)
        {
            try
            {
                return PolicyDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyInfoCollection GetAllPolicyInfos(DBSession session)
        {
            try
            {
                return PolicyDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name)
        {
            try
            {
                return PolicyDAO.Instance().GetPolicyInfosByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyInfo GetDefaultPolicyInfo(DBSession session)
        {
            try
            {
                return PolicyDAO.Instance().GetDefaultInfo(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session)
        {
            try
            {
                return PolicyDAO.Instance().GetAllPublicInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Looks the info up by name, where the overload above looks it up by id.
        /// </summary>
        public override PolicyInfo GetPolicyInfo(DBSession session, string name)
        {
            try
            {
                return PolicyDAO.Instance().GetInfo(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Location"
        /// <summary>
        /// Location methods follow the same shape: create, update, delete, retrieve by id or name,
        /// list infos, convert and persist.
        /// </summary>
        public override object CreateLocation(DBSession session, Location o)
        {
            try
            {
                return LocationDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdateLocation(DBSession session, Location o)
        {
            try
            {
                LocationDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteLocation(DBSession session, Location o)
        {
            try
            {
                LocationDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Location GetLocation(DBSession session, object id)
        {
            try
            {
                return LocationDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override LocationInfo GetLocationInfo(DBSession session, object id)
        {
            try
            {
                return LocationDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Location GetLocation(DBSession session, string name)
        {
            try
            {
                return LocationDAO.Instance().Get(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override LocationCollection GetAllLocations(DBSession session)
        {
            try
            {
                return LocationDAO.Instance().GetAll(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The session overload that GetAllLocationInfos(SecurityCredentials) calls after its
        /// administrator check.
        /// </summary>
        public override LocationInfoCollection GetAllLocationInfos(DBSession session)
        {
            try
            {
                return LocationDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Location Convert(DBSession session, LocationInfo info)
        {
            try
            {
                return LocationDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistLocation(DBSession session, Location o)
        {
            try
            {
                LocationDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The same LocationDAO.FindByName call that IsDuplicateLocation uses.
        /// </summary>
        public override LocationCollection FindLocationsByName(DBSession session, string locationName)
        {
            try
            {
                return LocationDAO.Instance().FindByName(session, locationName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Vendor"
        /// <summary>
        /// Vendor methods wrap VendorDAO the same way and add no rules of their own.
        /// </summary>
        public override object CreateVendor(DBSession session, Vendor o)
        {
            try
            {
                return VendorDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistVendor(DBSession session, Vendor o)
        {
            try
            {
                VendorDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdateVendor(DBSession session, Vendor o)
        {
            try
            {
                VendorDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteVendor(DBSession session, Vendor o)
        {
            try
            {
                VendorDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Vendor GetVendor(DBSession session, object id)
        {
            try
            {
                return VendorDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override VendorInfo GetVendorInfo(DBSession session, object id)
        {
            try
            {
                return VendorDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns every vendor matching the name. GetVendor(session, name) below returns a single
        /// one.
        /// </summary>
        public override VendorCollection FindVendorsByName(DBSession session, string vendorName)
        {
            try
            {
                return VendorDAO.Instance().FindByName(session, vendorName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Vendor GetVendor(DBSession session, string name)
        {
            try
            {
                return VendorDAO.Instance().Get(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override VendorInfoCollection GetAllVendorInfos(DBSession session)
        {
            try
            {
                return VendorDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Vendor Convert(DBSession session, VendorInfo info)
        {
            try
            {
                return VendorDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Network"
        /// <summary>
        /// Network methods wrap NetworkDAO in the same way.
        /// </summary>
        public override object CreateNetwork(DBSession session, Network o)
        {
            try
            {
                return NetworkDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdateNetwork(DBSession session, Network o)
        {
            try
            {
                NetworkDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteNetwork(DBSession session, Network o)
        {
            try
            {
                NetworkDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Network GetNetwork(DBSession session, object id)
        {
            try
            {
                return NetworkDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override NetworkInfo GetNetworkInfo(DBSession session, object id)
        {
            try
            {
                return NetworkDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Network GetNetwork(DBSession session, string name)
        {
            try
            {
                return NetworkDAO.Instance().Get(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override NetworkInfoCollection GetAllNetworkInfos(DBSession session)
        {
            try
            {
                return NetworkDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Network Convert(DBSession session, NetworkInfo info)
        {
            try
            {
                return NetworkDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistNetwork(DBSession session, Network o)
        {
            try
            {
                NetworkDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Matches networks by name through NetworkDAO.FindByName.
        /// </summary>
        public override NetworkCollection FindNetworksByName(DBSession session, string networkName)
        {
            try
            {
                return NetworkDAO.Instance().FindByName(session, networkName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Department"
        /// <summary>
        /// Department writes go straight to DepartmentDAO. Duplicate names are checked only when
        /// callers use IsDuplicateDepartment.
        /// </summary>
        public override object CreateDepartment(DBSession session, Department o)
        {
            try
            {
                return DepartmentDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdateDepartment(DBSession session, Department o)
        {
            try
            {
                DepartmentDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteDepartment(DBSession session, Department o)
        {
            try
            {
                DepartmentDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Department GetDepartment(DBSession session, object id)
        {
            try
            {
                return DepartmentDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentInfo GetDepartmentInfo(DBSession session, object id)
        {
            try
            {
                return DepartmentDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The session overload that GetAllDepartmentInfos(SecurityCredentials) calls after its
        /// administrator check.
        /// </summary>
        public override DepartmentInfoCollection GetAllDepartmentInfos(DBSession session)
        {
            try
            {
                return DepartmentDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Department Convert(DBSession session, DepartmentInfo info)
        {
            try
            {
                return DepartmentDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistDepartment(DBSession session, Department o)
        {
            try
            {
                DepartmentDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The same by-name call as GetDepartment(session, name), but it returns every match and
        /// does not throw when there is none.
        /// </summary>
        public override DepartmentCollection FindDepartmentsByName(DBSession session, string name)
        {
            try
            {
                return DepartmentDAO.Instance().GetDepartmentsByName(session, name);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Department Number"
        /// <summary>
        /// Department number methods wrap DepartmentNumberDAO the same way.
        /// </summary>
        public override object CreateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            try
            {
                return DepartmentNumberDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void UpdateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            try
            {
                DepartmentNumberDAO.Instance().Update(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            try
            {
                DepartmentNumberDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentNumber GetDepartmentNumber(DBSession session, object id)
        {
            try
            {
                return DepartmentNumberDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id)
        {
            try
            {
                return DepartmentNumberDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// The same DAO Get by number string that GetDepartmentNumber(session, DepartmentInfo) ends
        /// with.
        /// </summary>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, string number)
        {
            try
            {
                return DepartmentNumberDAO.Instance().Get(session, number);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns the collection from DepartmentNumberDAO.FindByNumber, where the Get above
        /// returns one object.
        /// </summary>
        public override DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number)
        {
            try
            {
                return DepartmentNumberDAO.Instance().FindByNumber(session, number);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session)
        {
            try
            {
                return DepartmentNumberDAO.Instance().GetAll(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            try
            {
                DepartmentNumberDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session)
        {
            try
            {
                return DepartmentNumberDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info)
        {
            try
            {
                return DepartmentNumberDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Priority"
        /// <summary>
        /// Priority methods wrap PriorityDAO and expose no create or update, only persist, delete,
        /// lookup and convert.
        /// </summary>
        public override PriorityInfoCollection GetAllPriorityInfos(DBSession session)
        {
            try
            {
                return PriorityDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PriorityInfo GetPriorityInfo(DBSession session, object id)
        {
            try
            {
                return PriorityDAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Priority Convert(DBSession session, PriorityInfo info)
        {
            try
            {
                return PriorityDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistPriority(DBSession session, Priority o)
        {
            try
            {
                PriorityDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override PriorityCollection FindPrioritiesByName(DBSession session, string priorityName)
        {
            try
            {
                return PriorityDAO.Instance().FindByName(session, priorityName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Priority GetPriority(DBSession session, object id)
        {
            try
            {
                return PriorityDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeletePriority(DBSession session, Priority o)
        {
            try
            {
                PriorityDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 1"
        /// <summary>
        /// User lookup 1 methods wrap UserLookup1DAO with one fixed set of calls: list infos,
        /// retrieve info, convert, persist, retrieve, delete and find by name. Regions 2 to 8
        /// repeat that set for their own DAO.
        /// </summary>
        public override UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session)
        {
            try
            {
                return UserLookup1DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup1Info GetUserLookup1Info(DBSession session, object id)
        {
            try
            {
                return UserLookup1DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup1 Convert(DBSession session, UserLookup1Info info)
        {
            try
            {
                return UserLookup1DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup1(DBSession session, UserLookup1 o)
        {
            try
            {
                UserLookup1DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup1 GetUserLookup1(DBSession session, object id)
        {
            try
            {
                return UserLookup1DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup1(DBSession session, UserLookup1 o)
        {
            try
            {
                UserLookup1DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Finds lookup entries by the name passed as udfName.
        /// </summary>
        public override UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup1DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 2"
        /// <summary>
        /// The same set of calls as User Lookup 1, bound to UserLookup2DAO.
        /// </summary>
        public override UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session)
        {
            try
            {
                return UserLookup2DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup2Info GetUserLookup2Info(DBSession session, object id)
        {
            try
            {
                return UserLookup2DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup2 Convert(DBSession session, UserLookup2Info info)
        {
            try
            {
                return UserLookup2DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup2(DBSession session, UserLookup2 o)
        {
            try
            {
                UserLookup2DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup2 GetUserLookup2(DBSession session, object id)
        {
            try
            {
                return UserLookup2DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup2(DBSession session, UserLookup2 o)
        {
            try
            {
                UserLookup2DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup2DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 3"
        /// <summary>
        /// The same set of calls, bound to UserLookup3DAO.
        /// </summary>
        public override UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session)
        {
            try
            {
                return UserLookup3DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup3Info GetUserLookup3Info(DBSession session, object id)
        {
            try
            {
                return UserLookup3DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup3 Convert(DBSession session, UserLookup3Info info)
        {
            try
            {
                return UserLookup3DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup3(DBSession session, UserLookup3 o)
        {
            try
            {
                UserLookup3DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup3 GetUserLookup3(DBSession session, object id)
        {
            try
            {
                return UserLookup3DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup3(DBSession session, UserLookup3 o)
        {
            try
            {
                UserLookup3DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup3DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 4"
        /// <summary>
        /// The same set of calls, bound to UserLookup4DAO.
        /// </summary>
        public override UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session)
        {
            try
            {
                return UserLookup4DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup4Info GetUserLookup4Info(DBSession session, object id)
        {
            try
            {
                return UserLookup4DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup4 Convert(DBSession session, UserLookup4Info info)
        {
            try
            {
                return UserLookup4DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup4(DBSession session, UserLookup4 o)
        {
            try
            {
                UserLookup4DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup4 GetUserLookup4(DBSession session, object id)
        {
            try
            {
                return UserLookup4DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup4(DBSession session, UserLookup4 o)
        {
            try
            {
                UserLookup4DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup4DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 5"
        /// <summary>
        /// The same set of calls, bound to UserLookup5DAO.
        /// </summary>
        public override UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session)
        {
            try
            {
                return UserLookup5DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup5Info GetUserLookup5Info(DBSession session, object id)
        {
            try
            {
                return UserLookup5DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup5 Convert(DBSession session, UserLookup5Info info)
        {
            try
            {
                return UserLookup5DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup5(DBSession session, UserLookup5 o)
        {
            try
            {
                UserLookup5DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup5 GetUserLookup5(DBSession session, object id)
        {
            try
            {
                return UserLookup5DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup5(DBSession session, UserLookup5 o)
        {
            try
            {
                UserLookup5DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup5DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 6"
        /// <summary>
        /// The same set of calls, bound to UserLookup6DAO.
        /// </summary>
        public override UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session)
        {
            try
            {
                return UserLookup6DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup6Info GetUserLookup6Info(DBSession session, object id)
        {
            try
            {
                return UserLookup6DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup6 Convert(DBSession session, UserLookup6Info info)
        {
            try
            {
                return UserLookup6DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup6(DBSession session, UserLookup6 o)
        {
            try
            {
                UserLookup6DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup6 GetUserLookup6(DBSession session, object id)
        {
            try
            {
                return UserLookup6DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup6(DBSession session, UserLookup6 o)
        {
            try
            {
                UserLookup6DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup6Collection FindUserLookup6ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup6DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 7"
        /// <summary>
        /// The same set of calls, bound to UserLookup7DAO.
        /// </summary>
        public override UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session)
        {
            try
            {
                return UserLookup7DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup7Info GetUserLookup7Info(DBSession session, object id)
        {
            try
            {
                return UserLookup7DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup7 Convert(DBSession session, UserLookup7Info info)
        {
            try
            {
                return UserLookup7DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup7(DBSession session, UserLookup7 o)
        {
            try
            {
                UserLookup7DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup7 GetUserLookup7(DBSession session, object id)
        {
            try
            {
                return UserLookup7DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup7(DBSession session, UserLookup7 o)
        {
            try
            {
                UserLookup7DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup7Collection FindUserLookup7ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup7DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "User Lookup 8"
        /// <summary>
        /// The same set of calls, bound to UserLookup8DAO.
        /// </summary>
        public override UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session)
        {
            try
            {
                return UserLookup8DAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup8Info GetUserLookup8Info(DBSession session, object id)
        {
            try
            {
                return UserLookup8DAO.Instance().RetrieveInfo(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup8 Convert(DBSession session, UserLookup8Info info)
        {
            try
            {
                return UserLookup8DAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistUserLookup8(DBSession session, UserLookup8 o)
        {
            try
            {
                UserLookup8DAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup8 GetUserLookup8(DBSession session, object id)
        {
            try
            {
                return UserLookup8DAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteUserLookup8(DBSession session, UserLookup8 o)
        {
            try
            {
                UserLookup8DAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override UserLookup8Collection FindUserLookup8ByName(DBSession session, string udfName)
        {
            try
            {
                return UserLookup8DAO.Instance().FindByName(session, udfName);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "Announcement"
        /// <summary>
        /// Announcement methods wrap AnnouncementDAO. GetNewAnnouncementCount above is the only one
        /// that adds a server-time step.
        /// </summary>
        public override object CreateAnnouncement(DBSession session, Announcement o)
        {
            try
            {
                return AnnouncementDAO.Instance().Create(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteAnnouncement(DBSession session, Announcement o)
        {
            try
            {
                AnnouncementDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls GetAllSorted, so the DAO decides the order.
        /// </summary>
        public override AnnouncementCollection GetAllAnnouncements(DBSession session)
        {
            try
            {
                return AnnouncementDAO.Instance().GetAllSorted(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Calls GetAllSelfServiceSorted, the self-service subset in the DAO's sorted order.
        /// </summary>
        public override AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session)
        {
            try
            {
                return AnnouncementDAO.Instance().GetAllSelfServiceSorted(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void PersistAnnouncement(DBSession session, Announcement o)
        {
            try
            {
                AnnouncementDAO.Instance().Persist(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override Announcement GetAnnouncement(DBSession session, object id)
        {
            try
            {
                return AnnouncementDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "License Type"
        /// <summary>
        /// License type infos come from the same LicenseTypeDAO that SetLicenseTypeField uses to
        /// resolve a value.
        /// </summary>
        public override LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session)
        {
            try
            {
                return LicenseTypeDAO.Instance().GetAllInfos(session);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override LicenseType Convert(DBSession session, LicenseTypeInfo info)
        {
            try
            {
                return LicenseTypeDAO.Instance().Convert(session, info);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion

        #region "System Log, Grid Views and Attachments"
        /// <summary>
        /// Retrieves a single system log message by its untyped id.
        /// </summary>
        public override SystemLogMessage GetSystemLogMessage(DBSession session, object id)
        {
            try
            {
                return SystemLogMessageDAO.Instance().Retrieve(session, id);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// A null technicianId is passed through to the DAO. FindHardwareTreeViews calls this with
        /// type Local.
        /// </summary>
        public override GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId)
        {
            try
            {
                return GridViewDAO.Instance().FindViews(session, gridKey, type, technicianId);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        public override void DeleteGridView(DBSession session, GridView o)
        {
            try
            {
                GridViewDAO.Instance().Delete(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns the grid view that the DAO's CreateAndLoad hands back after creating it.
        /// </summary>
        public override GridView CreateAndLoadGridView(DBSession session, GridView o)
        {
            try
            {
                return GridViewDAO.Instance().CreateAndLoad(session, o);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }

        /// <summary>
        /// Returns an untyped IList of attachments for the owner type and owner id pair.
        /// </summary>
        public override IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
        {
            try
            {
                return BaseAttachmentDAO.Instance().FindAttachments(session, ownerTypeId, ownerId);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new AdministrationException(e);
            }
        }
        #endregion
        #endregion

        #region "Credential Methods"
        [DebuggerNonUserCode]
        internal SecurityCredentials GetComponentCredentials()
        {
            // The first successful call authenticates the component and caches the credentials.
            // Later calls return the same object, and nothing here clears it.
            if (_generatedComponentCredentials != null)
            {
                return _generatedComponentCredentials;
            }

            // Builds the name and derived password that the component authenticates with.
            ComponentName compName = CreateComponentName();

            using (Security security = SecurityFactory.GetInstance())
            {
                _generatedComponentCredentials = security.Authenticate(compName);
            }

            return _generatedComponentCredentials;
        }

        [DebuggerNonUserCode]
        internal SecurityCredentials GetClientCredentialsFromContext()
        {
            SecurityCredentials creds;
            lock (ContextMapLock)
            {
                // Entries are keyed by SystemUtility.CurrentThreadId, so credentials set on one
                // thread are not visible from another.
                int currentThreadID = SystemUtility.CurrentThreadId;
                if (ThreadingContextMap.ContainsKey(currentThreadID))
                {
                    creds = ThreadingContextMap[currentThreadID];
                }
                else
                {
                    // No entry for this thread throws CredentialsNotInContextException instead of
                    // returning null.
                    throw new CredentialsNotInContextException(CredentialsErrorCode.NoCredentialsInContext);
                }
            }

            return creds;
        }

        [DebuggerNonUserCode]
        internal void SetClientCredentialsInContext(SecurityCredentials credentials)
        {
            lock (ContextMapLock)
            {
                // Replaces any earlier entry for this thread. Callers pair this with
                // RemoveClientCredentialsFromContext, because an entry stays for that thread id
                // until removed.
                int currentThreadID = SystemUtility.CurrentThreadId;
                if (ThreadingContextMap.ContainsKey(currentThreadID))
                {
                    ThreadingContextMap.Remove(currentThreadID);
                }
                ThreadingContextMap[currentThreadID] = credentials;
            }
        }

        [DebuggerNonUserCode]
        internal void RemoveClientCredentialsFromContext()
        {
            lock (ContextMapLock)
            {
                // Removing when no entry exists does nothing, so repeated calls are harmless.
                int currentThreadID = SystemUtility.CurrentThreadId;
                if (ThreadingContextMap.ContainsKey(currentThreadID))
                {
                    ThreadingContextMap.Remove(currentThreadID);
                }
            }
        }

        [DebuggerNonUserCode]
        private ComponentName CreateComponentName()
        {
            // The component always authenticates under the name Administration. The password is
            // derived from that name by ComponentEncryption.CreateComponentPassword.
            string name = "Administration";
            string password = ComponentEncryption.CreateComponentPassword(name);
            return new ComponentName(name, password);
        }
        #endregion

        /// <summary>
        /// No instance information is provided, so callers receive null.
        /// </summary>
        public override InstanceInformation GetInstanceInformation()
        {
            return null;
        }

        /// <summary>
        /// Dispose releases nothing. Resources in this class are disposed by the using blocks and
        /// finally blocks of the methods that open them.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
