/*
 * Exposes administration operations on users, technicians, license counts, locations and
 * departments by handing each call to an interceptor object and adding hooks, tracing and error
 * translation around it. Each operation follows one sequence: start a trace, let the optional
 * Observer see the arguments first, call the interceptor method of the same name, let the Observer
 * see the arguments again, end the trace and return the interceptor's result. Any BaseException
 * passes through unchanged and any other exception is wrapped in an AdministrationException.
 * Static fields hold instance information shared by every object of the class, while each object
 * caches its own assembly version string.
 */
#region

using System;

using BrariVan.Core.DataAccess;
using BrariVan.Core.Credential;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Search;

using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;

using BrariVan.Business.Cache;

using BrariVan.Utility.Common;
using Logging = BrariVan.Utility.Common.Logging;

using BrariVan.Core.Licensing;

#endregion

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    /// <summary>
    /// This class implements the Adminstration interface, allowing the client application to perform
    /// CRUD functions on administrative information, for example USARs, Users, and Technicians.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed partial class AdministrationLocal : Administration
    {
        #region INSTANCE VARIABLES

        /// <summary>
        /// Set from the deployment spec when the creation strategy is first set up. InstanceInfo
        /// takes its value when it is first built.
        /// </summary>
        private static string ImplementationClassName;
        /// <summary>
        /// Built once by GetInstanceInformation and then shared by every instance, so later changes
        /// to ImplementationClassName, or a different instance's assembly version, do not alter it.
        /// </summary>
        private static InstanceInformation InstanceInfo;
        private static IInstanceCreationStrategy CreationStrategy;
        private static bool IsCreationStrategyInitialized;

        /// <summary>
        /// Set by Dispose, so that OnDispose runs only once.
        /// </summary>
        private bool _disposed = false;
        private SecurityCredentials _credentials;

        /// <summary>
        /// Target of every delegated operation: each public administration method below calls the
        /// method of the same name on it, between the Observer's Pre and Post hooks.
        /// </summary>
        private AdministrationInterceptor _interceptor;
        /// <summary>
        /// Optional. When null, the Pre and Post hooks are skipped and only the interceptor runs.
        /// </summary>
        private AbstractAdministrationObserver _observer;

        /// <summary>
        /// Filled lazily by ImplementationAssemblyVersion; null means it has not been read yet.
        /// </summary>
        private string _implementationAssemblyVersion;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Plain read and write access with no checks. Setting null turns the hooks off for later
        /// calls.
        /// </summary>
        public override AbstractAdministrationObserver Observer
        {
            get { return _observer; }
            set { _observer = value; }
        }

        /// <summary>
        /// Reports the name of the machine the process runs on. The setter discards any value, so
        /// assigning Host has no effect.
        /// </summary>
        public override string Host
        {
            get { return Environment.MachineName; }
            set { }
        }
        /// <summary>
        /// The getter always yields -1 and the setter discards its value, so a local instance
        /// reports no port.
        /// </summary>
        public override int Port
        {
            get { return -1; }
            set { }
        }

        /// <summary>
        /// Builds the shared InstanceInformation on the first call and returns that same object on
        /// every later call, from this instance or any other.
        /// </summary>
        public override InstanceInformation GetInstanceInformation()
        {
            if (InstanceInfo == null)
            {
                // Most fields are fixed placeholder strings. Only the class name, the instance
                // type text taken from ComponentInstanceType.Local and the calling instance's
                // assembly version vary. ImplementationClassName is read as it stands at this
                // moment, so if it is still null here, the cached object keeps null.
                InstanceInfo = new InstanceInformation("N/A", // HostName
                                                       "Administration", // ServiceName
                                                       "Component", // ServiceType
                                                       "N/A", // ServiceVersion
                                                       "localhost", // HostMachineName
                                                       "N/A", // HostMachinePort
                                                       "N/A", // InstanceName
                                                       ImplementationClassName,
                                                       ComponentInstanceType.Local.ToString(),
                                                       this.ImplementationAssemblyVersion);
            }

            return InstanceInfo;
        }

        #endregion

        #region PRIVATE PROPERTIES

        /// <summary>
        /// Passes this object to SystemUtility.GetAssemblyVersionAsString once and keeps the
        /// string. If that call returns null, the next read calls it again.
        /// </summary>
        private string ImplementationAssemblyVersion
        {
            get
            {
                if (_implementationAssemblyVersion == null)
                {
                    _implementationAssemblyVersion = SystemUtility.GetAssemblyVersionAsString(this);
                }

                return _implementationAssemblyVersion;
            }
        }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Runs only the base constructor. The observer starts null, so no hooks run until Observer
        /// is assigned.
        /// </summary>
        public AdministrationLocal() : base()
        {
        }

        /// <summary>
        /// Passes false to Dispose, which in the dispose pattern signals that the call comes from
        /// finalization rather than from user code.
        /// </summary>
        ~AdministrationLocal()
        {
            Dispose(false);
        }

        #endregion

        #region USER METHODS

        #region CreateUser
        /// <summary>
        /// Records a new user through the interceptor. If the pre hook throws, the interceptor is
        /// never called. If the interceptor throws, the post hook and TraceOut are skipped, so an
        /// observer sees PostCreateUser only after a successful create.
        /// </summary>
        public override void CreateUser
        (
            DBSession session,
            User user
        )
        {
            try
            {
                // TraceIn starts timing under ServiceLoggingCategory and returns the stopwatch
                // that TraceOut needs later. TraceOut sits inside the try, so a failed call leaves
                // no trace-out entry.
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                // Observer is read once here and again before the post hook. If it is replaced
                // between the two reads, the pre and post hooks can go to different observers, or
                // only one of them may run.
                if (Observer != null)
                {
                    Observer.PreCreateUser(session, user);
                }

                _interceptor.CreateUser(session, user);

                if (Observer != null)
                {
                    Observer.PostCreateUser(session, user);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                // Exceptions already of the framework's BaseException type are rethrown with their
                // stack intact, so they are not wrapped a second time.
                throw;
            }
            catch (Exception ex)
            {
                // Anything else, including an error raised inside an observer hook, is wrapped in
                // an AdministrationException built from the original exception. Callers therefore
                // get either a BaseException or an AdministrationException.
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region DeleteUser
        /// <summary>
        /// Removes a user using the same sequence as CreateUser. The pre hook sees the user before
        /// the interceptor acts on it, and the post hook gets the same reference afterwards.
        /// </summary>
        public override void DeleteUser
        (
            DBSession session,
            User user
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreDeleteUser(session, user);
                }

                _interceptor.DeleteUser(session, user);

                if (Observer != null)
                {
                    Observer.PostDeleteUser(session, user);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region AllocateSelfServiceLicense
        /// <summary>
        /// Passes the selfServiceAuthorized flag unchanged to both hooks and to the interceptor. No
        /// check on the flag or the user is made here, so every licensing decision rests with the
        /// interceptor.
        /// </summary>
        public override void AllocateSelfServiceLicense
        (
            DBSession session,
            User user,
            bool selfServiceAuthorized
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreAllocateSelfServiceLicense(session, user, selfServiceAuthorized);
                }

                _interceptor.AllocateSelfServiceLicense(session, user, selfServiceAuthorized);

                if (Observer != null)
                {
                    Observer.PostAllocateSelfServiceLicense(session, user, selfServiceAuthorized);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region ChangeUserSelfServiceLicenseInBatch
        /// <summary>
        /// Batch form that fills three out collections with the ids that failed for lack of
        /// licenses, failed to lock, or were unknown. The language requires the pre hook to assign
        /// all three, but the interceptor call then assigns them again. The post hook receives them
        /// by ref and can change what the caller finally gets.
        /// </summary>
        public override void ChangeUserSelfServiceLicenseInBatch
        (
            DBSession session, 
            IdCollection userIds, 
            bool newSelfServiceState,
            bool acquireLockFirst,
            out IdCollection failedIdsNotEnoughLicenses,
            out IdCollection failedToLockIds,
            out IdCollection failedUnknownIds
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    // Values the pre hook writes into the out collections are discarded, because
                    // the interceptor call below assigns every out parameter again.
                    Observer.PreChangeUserSelfServiceLicenseInBatch(session, userIds, newSelfServiceState, acquireLockFirst,
                                                                    out failedIdsNotEnoughLicenses, out failedToLockIds, out failedUnknownIds);
                }

                // acquireLockFirst is only forwarded here; any locking, and the contents of
                // failedToLockIds, come from the interceptor.
                _interceptor.ChangeUserSelfServiceLicenseInBatch(
                    session, userIds, newSelfServiceState, acquireLockFirst,
                    out failedIdsNotEnoughLicenses, out failedToLockIds, out failedUnknownIds
                );

                if (Observer != null)
                {
                    // The collections are passed by ref, so the post hook runs after the
                    // interceptor's results are known and can replace them. For example, it could
                    // swap in an empty failedToLockIds, and the caller would then see no lock
                    // failures.
                    Observer.PostChangeUserSelfServiceLicenseInBatch(session, userIds, newSelfServiceState, acquireLockFirst,
                                                                     ref failedIdsNotEnoughLicenses, ref failedToLockIds, ref failedUnknownIds);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region LockUserById
        /// <summary>
        /// Returns the User that the interceptor locks under lockIdentifier. The post hook receives
        /// only id and lockIdentifier, not lockedUser, so an observer can neither see nor replace
        /// the returned object.
        /// </summary>
        public override User LockUserById
        (
            DBSession session, 
            int id,
            string lockIdentifier
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreLockUserById(session, id, lockIdentifier);
                }

                User lockedUser = _interceptor.LockUserById(session, id, lockIdentifier);

                if (Observer != null)
                {
                    Observer.PostLockUserById(session, id, lockIdentifier);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return lockedUser;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region UnlockUserById
        /// <summary>
        /// Counterpart of LockUserById. It takes only the id, with no lock identifier, and returns
        /// nothing, so any failure reaches the caller only as an exception.
        /// </summary>
        public override void UnlockUserById
        (
            DBSession session, 
            int id
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreUnlockUserById(session, id);
                }

                _interceptor.UnlockUserById(session, id);

                if (Observer != null)
                {
                    Observer.PostUnlockUserById(session, id);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetUsers
        /// <summary>
        /// Returns the interceptor's collection as it is. The department argument is forwarded
        /// untouched, and what a null department means is left to the interceptor.
        /// </summary>
        public override UserCollection GetUsers
        (
            DBSession session, 
            DepartmentInfo department
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetUsers(session, department);
                }

                UserCollection users = _interceptor.GetUsers(session, department);

                if (Observer != null)
                {
                    Observer.PostGetUsers(session, department);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return users;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetUserWithInvoiceInfo
        /// <summary>
        /// Returns whatever the interceptor yields for the id, including null, because the result
        /// is not checked here.
        /// </summary>
        public override UserWithInvoiceInfo GetUserWithInvoiceInfo
        (
            DBSession session, 
            int id
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetUserWithInvoiceInfo(session, id);
                }

                UserWithInvoiceInfo userWithInvoiceInfo = _interceptor.GetUserWithInvoiceInfo(session, id);

                if (Observer != null)
                {
                    Observer.PostGetUserWithInvoiceInfo(session, id);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return userWithInvoiceInfo;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region AutoCreateSelfServiceUser
        /// <summary>
        /// Unlike CreateUser, this takes no DBSession, so neither the hooks nor the interceptor
        /// receive a session from the caller for this operation.
        /// </summary>
        public override void AutoCreateSelfServiceUser
        (
            User user
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreAutoCreateSelfServiceUser(user);
                }

                _interceptor.AutoCreateSelfServiceUser(user);

                if (Observer != null)
                {
                    Observer.PostAutoCreateSelfServiceUser(user);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region IsUserLoginIdAvailable
        /// <summary>
        /// The observer sees the login id but not the answer. The returned bool comes only from the
        /// interceptor.
        /// </summary>
        public override bool IsUserLoginIdAvailable
        (
            string loginId
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreIsUserLoginIdAvailable(loginId);
                }

                bool isAvailable = _interceptor.IsUserLoginIdAvailable(loginId);

                if (Observer != null)
                {
                    Observer.PostIsUserLoginIdAvailable(loginId);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return isAvailable;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region TryGetDomainUserBySid
        /// <summary>
        /// Try pattern: the bool tells whether the sid was found, and domainUser carries the match.
        /// As in the batch methods, the pre hook's out value is overwritten by the interceptor, and
        /// the post hook may change domainUser by ref. The returned bool, however, always stays the
        /// interceptor's.
        /// </summary>
        public override bool TryGetDomainUserBySid
        (
            string sid,
            out string domainUser
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreTryGetDomainUserBySid(sid, out domainUser);
                }

                bool wasFound = _interceptor.TryGetDomainUserBySid(sid, out domainUser);

                if (Observer != null)
                {
                    Observer.PostTryGetDomainUserBySid(sid, ref domainUser);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return wasFound;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region IsSelfServiceAutoCreateAllowed
        /// <summary>
        /// Has no arguments, so both hooks are called with none. They can only record that the
        /// check took place, not its outcome.
        /// </summary>
        public override bool IsSelfServiceAutoCreateAllowed()
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreIsSelfServiceAutoCreateAllowed();
                }

                bool allowed = _interceptor.IsSelfServiceAutoCreateAllowed();

                if (Observer != null)
                {
                    Observer.PostIsSelfServiceAutoCreateAllowed();
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return allowed;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #endregion USER METHODS

        #region TECHNICIAN METHODS


        #region FindTechniciansWithEmail
        /// <summary>
        /// Which technicians count as having an email is decided by the interceptor. This method
        /// adds only the hooks, tracing and exception wrapping.
        /// </summary>
        public override TechnicianCollection FindTechniciansWithEmail
        (
            DBSession session
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreFindTechniciansWithEmail(session);
                }

                TechnicianCollection technicians = _interceptor.FindTechniciansWithEmail(session);

                if (Observer != null)
                {
                    Observer.PostFindTechniciansWithEmail(session);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return technicians;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetAllTechnicianInfos
        /// <summary>
        /// Takes SecurityCredentials instead of a DBSession and passes them unchanged to both hooks
        /// and to the interceptor. The _credentials field is not read here.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos
        (
            SecurityCredentials adminCredentials
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetAllTechnicianInfos(adminCredentials);
                }

                TechnicianInfoCollection technicians = _interceptor.GetAllTechnicianInfos(adminCredentials);

                if (Observer != null)
                {
                    Observer.PostGetAllTechnicianInfos(adminCredentials);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return technicians;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region PersistTechnician
        /// <summary>
        /// Saves the technician together with the license type in a single interceptor call. The
        /// post hook runs only after that call returns without an exception.
        /// </summary>
        public override void PersistTechnician
        (
            DBSession session,
            Technician technician,
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PrePersistTechnician(session, technician, licenseTypeValue);
                }

                _interceptor.PersistTechnician(session, technician, licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostPersistTechnician(session, technician, licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region DeleteTechnician
        /// <summary>
        /// Deletes through the interceptor using the same hook and error sequence as DeleteUser,
        /// but on a Technician.
        /// </summary>
        public override void DeleteTechnician
        (
            DBSession session,
            Technician technician
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreDeleteTechnician(session, technician);
                }

                _interceptor.DeleteTechnician(session, technician);

                if (Observer != null)
                {
                    Observer.PostDeleteTechnician(session, technician);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region IsTechnicianLoggedIn
        /// <summary>
        /// The logged-in state comes only from the interceptor and is not stored here, so each call
        /// asks again.
        /// </summary>
        public override bool IsTechnicianLoggedIn
        (
            DBSession session,
            Technician technician
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreIsTechnicianLoggedIn(session, technician);
                }

                bool loggedIn = _interceptor.IsTechnicianLoggedIn(session, technician);

                if (Observer != null)
                {
                    Observer.PostIsTechnicianLoggedIn(session, technician);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return loggedIn;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region SetLicenseType
        /// <summary>
        /// Single-technician counterpart of ChangeTechnicianLicenseTypeInBatch. It reports no
        /// failures through parameters, so a failure can reach the caller only as an exception.
        /// </summary>
        public override void SetLicenseType
        (
            DBSession session, 
            Technician technician, 
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreSetLicenseType(session, technician, licenseTypeValue);
                }

                _interceptor.SetLicenseType(session, technician, licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostSetLicenseType(session, technician, licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region ChangeTechnicianLicenseTypeInBatch
        /// <summary>
        /// Batch form with two out collections: ids refused for lack of licenses and ids that are
        /// not known. It uses the same out and ref handling as ChangeUserSelfServiceLicenseInBatch,
        /// but has no lock option and no lock-failure list.
        /// </summary>
        public override void ChangeTechnicianLicenseTypeInBatch(
            DBSession session, 
            IdCollection technicianIds, 
            LicenseTypeValue newLicenseTypeValue,
            out IdCollection failedIdsNotEnoughLicenses,
            out IdCollection failedIdsUnknown)
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreChangeTechnicianLicenseTypeInBatch(session, technicianIds, newLicenseTypeValue,
                                                                   out failedIdsNotEnoughLicenses, out failedIdsUnknown);
                }

                _interceptor.ChangeTechnicianLicenseTypeInBatch(
                    session, technicianIds, newLicenseTypeValue,
                    out failedIdsNotEnoughLicenses, out failedIdsUnknown
                );

                if (Observer != null)
                {
                    // By ref, so the post hook can rewrite either failure list after the
                    // interceptor fills it and before the caller reads it.
                    Observer.PostChangeTechnicianLicenseTypeInBatch(session, technicianIds, newLicenseTypeValue,
                                                                    ref failedIdsNotEnoughLicenses, ref failedIdsUnknown);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetTechnicians
        /// <summary>
        /// Technician counterpart of GetUsers. The department is forwarded and the interceptor's
        /// collection is returned unchanged.
        /// </summary>
        public override TechnicianCollection GetTechnicians
        (
            DBSession session, 
            DepartmentInfo department
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetTechnicians(session, department);
                }

                TechnicianCollection technicians = _interceptor.GetTechnicians(session, department);

                if (Observer != null)
                {
                    Observer.PostGetTechnicians(session, department);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return technicians;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region IsTechnicianLicenseAvailable
        /// <summary>
        /// Asks whether a license of licenseTypeValue could go to this technician. The answer comes
        /// only from the interceptor, and nothing is reserved here between this check and a later
        /// SetLicenseType.
        /// </summary>
        public override bool IsTechnicianLicenseAvailable
        (
            DBSession session,
            Technician technician,
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreIsTechnicianLicenseAvailable(session, technician, licenseTypeValue);
                }

                bool technicianLicenseAvailable = _interceptor.IsTechnicianLicenseAvailable(session, technician, licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostIsTechnicianLicenseAvailable(session, technician, licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return technicianLicenseAvailable;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region CheckAccessToTechnician
        /// <summary>
        /// Works from a TechnicianInfo alone, with no session or credentials passed, so whose
        /// access is checked is left entirely to the interceptor.
        /// </summary>
        public override bool CheckAccessToTechnician(TechnicianInfo technicianInfo)
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreCheckAccessToTechnician(technicianInfo);
                }

                bool hasAccess = _interceptor.CheckAccessToTechnician(technicianInfo);

                if (Observer != null)
                {
                    Observer.PostCheckAccessToTechnician(technicianInfo);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return hasAccess;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region TryGetTechnicianDomainUserBySid
        /// <summary>
        /// Technician form of TryGetDomainUserBySid. The out value set by the pre hook is replaced
        /// by the interceptor's, and the post hook may change it by ref.
        /// </summary>
        public override bool TryGetTechnicianDomainUserBySid
        (
            string sid,
            out string domainUser
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreTryGetTechnicianDomainUserBySid(sid, out domainUser);
                }

                bool wasFound = _interceptor.TryGetTechnicianDomainUserBySid(sid, out domainUser);

                if (Observer != null)
                {
                    Observer.PostTryGetTechnicianDomainUserBySid(sid, ref domainUser);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return wasFound;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region TryGetTechnicianLoginBySid
        /// <summary>
        /// Looks up a login name rather than a domain user for the sid, with the same out and ref
        /// flow as TryGetTechnicianDomainUserBySid.
        /// </summary>
        public override bool TryGetTechnicianLoginBySid
        (
            string sid,
            out string login
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreTryGetTechnicianLoginBySid(sid, out login);
                }

                bool wasFound = _interceptor.TryGetTechnicianLoginBySid(sid, out login);

                if (Observer != null)
                {
                    Observer.PostTryGetTechnicianLoginBySid(sid, ref login);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return wasFound;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetTotalLicenseCount
        /// <summary>
        /// Returns the interceptor's count unchanged. The observer sees the license type but never
        /// the number.
        /// </summary>
        public override int GetTotalLicenseCount
        (
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetTotalLicenseCount(licenseTypeValue);
                }

                int getTotalLicenseCount = _interceptor.GetTotalLicenseCount(licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostGetTotalLicenseCount(licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return getTotalLicenseCount;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetAllocatedLicenseCount
        /// <summary>
        /// Like GetTotalLicenseCount, a direct interceptor call whose result the hooks cannot see
        /// or alter.
        /// </summary>
        public override int GetAllocatedLicenseCount
        (
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetAllocatedLicenseCount(licenseTypeValue);
                }

                int allocatedLicenses = _interceptor.GetAllocatedLicenseCount(licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostGetAllocatedLicenseCount(licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return allocatedLicenses;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetAvailableLicenseCount
        /// <summary>
        /// This count is not derived here from GetTotalLicenseCount and GetAllocatedLicenseCount.
        /// Each of the three is a separate interceptor call, so reading them one after another can
        /// combine values from different moments if licenses change in between.
        /// </summary>
        public override int GetAvailableLicenseCount
        (
            LicenseTypeValue licenseTypeValue
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetAvailableLicenseCount(licenseTypeValue);
                }

                int availableLicenses = _interceptor.GetAvailableLicenseCount(licenseTypeValue);

                if (Observer != null)
                {
                    Observer.PostGetAvailableLicenseCount(licenseTypeValue);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return availableLicenses;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #endregion

        #region USAR METHODS

        #region GetAllLocationInfos
        /// <summary>
        /// Takes credentials rather than a session, like GetAllTechnicianInfos, and returns the
        /// interceptor's collection of location infos as it is.
        /// </summary>
        public override LocationInfoCollection GetAllLocationInfos
        (
            SecurityCredentials adminCredentials
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetAllLocationInfos(adminCredentials);
                }

                LocationInfoCollection locations = _interceptor.GetAllLocationInfos(adminCredentials);

                if (Observer != null)
                {
                    Observer.PostGetAllLocationInfos(adminCredentials);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return locations;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetAllDepartmentInfos
        /// <summary>
        /// Same credentials-based pattern as GetAllLocationInfos, returning department infos
        /// instead.
        /// </summary>
        public override DepartmentInfoCollection GetAllDepartmentInfos
        (
            SecurityCredentials adminCredentials
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetAllDepartmentInfos(adminCredentials);
                }

                DepartmentInfoCollection departments = _interceptor.GetAllDepartmentInfos(adminCredentials);

                if (Observer != null)
                {
                    Observer.PostGetAllDepartmentInfos(adminCredentials);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return departments;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region GetDepartment
        /// <summary>
        /// Looks a department up by name through the interceptor. Matching rules and the result
        /// when no department matches are left to the interceptor.
        /// </summary>
        public override Department GetDepartment
        (
            DBSession session, 
            string departmentName
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreGetDepartment(session, departmentName);
                }

                Department department = _interceptor.GetDepartment(session, departmentName);

                if (Observer != null)
                {
                    Observer.PostGetDepartment(session, departmentName);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return department;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #region FindFirstDepartmentInfo
        /// <summary>
        /// Looks up by DepartmentNumber rather than by name. Which match counts as first, and what
        /// comes back when none matches, depend only on the interceptor, since the result is
        /// returned unchecked.
        /// </summary>
        public override DepartmentInfo FindFirstDepartmentInfo
        (
            DBSession session,
            DepartmentNumber departmentNumber
        )
        {
            try
            {
                Stopwatch stopwatch = Logging.Log.TraceIn(ServiceLoggingCategory);

                if (Observer != null)
                {
                    Observer.PreFindFirstDepartmentInfo(session, departmentNumber);
                }

                DepartmentInfo departmentInfo = _interceptor.FindFirstDepartmentInfo(session, departmentNumber);

                if (Observer != null)
                {
                    Observer.PostFindFirstDepartmentInfo(session, departmentNumber);
                }

                Logging.Log.TraceOut(ServiceLoggingCategory, stopwatch);

                return departmentInfo;
            }
            catch (BaseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new AdministrationException(ex);
            }
        }
        #endregion

        #endregion
    }
}
