// Generated from the public overrides of AdministrationLocal: one member per business call.
using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Search;
using BrariVan.Framework.Component;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The Administration service: users, technicians and their licences, departments, locations, policies,
    /// lookups, announcements, grid views, attachments, search, preview reports and directory import.
    /// </summary>
    public abstract class Administration : IDisposable
    {
        private static readonly LoggingCategory _serviceLoggingCategory = new LoggingCategory("Administration");
        /// <summary>
        /// The configuration manager has the same lifetime as the logging category: one instance
        /// for the whole type, built before any static member of Administration is first used.
        /// Every implementation therefore reads the same settings object.
        /// </summary>
        private static readonly AdministrationConfigurationManager _configurationManager = new AdministrationConfigurationManager();

        /// <summary>
        /// There is no setter, so callers always get the single category created in the static
        /// initializer and cannot replace it.
        /// </summary>
        public static LoggingCategory ServiceLoggingCategory
        {
            get { return _serviceLoggingCategory; }
        }

        /// <summary>
        /// This property is static, so it works without any Administration instance. Code can read
        /// configuration before a concrete service has been constructed.
        /// </summary>
        public static AdministrationConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }

        /// <summary>
        /// This property is abstract. The base class keeps no field for the observer and never
        /// reads it, so each subclass decides how it is stored and when it is used.
        /// </summary>
        public abstract AbstractAdministrationObserver Observer { get; set; }

        /// <summary>
        /// Host and Port are both abstract, with a getter and a setter. The base class holds no
        /// address at all, so a subclass may store the values, compute them or refuse assignment.
        /// </summary>
        public abstract string Host { get; set; }

        public abstract int Port { get; set; }

        /// <summary>
        /// It takes no session or credentials, so the result comes entirely from the
        /// implementation's own state.
        /// </summary>
        public abstract InstanceInformation GetInstanceInformation();

        /// <summary>
        /// IDisposable is met only through this abstract member, so every concrete subclass must
        /// supply its own cleanup. The base class owns nothing disposable: its only fields are the
        /// two static singletons, and Dispose releases neither.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// OnInit and OnReinit receive the same untyped initData. The implementation must cast it
        /// itself, and nothing in this class checks it for null or for type.
        /// </summary>
        public abstract void OnInit(object initData);

        public abstract void OnReinit(object initData);

        /// <summary>
        /// OnRegister, OnDispose and OnRelease take no arguments and return nothing, so whatever
        /// they act on lives in the subclass. OnDispose is a separate member from Dispose, and this
        /// class never calls one from the other.
        /// </summary>
        public abstract void OnRegister();

        public abstract void OnDispose();

        public abstract void OnRelease();

        /// <summary>
        /// This method takes an explicit session, so its work can share the caller's DBSession.
        /// AutoCreateSelfServiceUser, declared next, receives only the user and cannot take part in
        /// a caller's session.
        /// </summary>
        public abstract void AllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized);

        public abstract void AutoCreateSelfServiceUser(User user);

        /// <summary>
        /// This method and the reverse check declared after it take info objects rather than full
        /// business objects, and neither takes a session. Each returns only a bool, so a caller
        /// learns nothing about why a pairing is refused.
        /// </summary>
        public abstract bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber);

        public abstract bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);

        /// <summary>
        /// The method returns void and reports through two out collections. C# makes every
        /// implementation assign both before any normal return, so a caller can read them after any
        /// call that does not throw.
        /// </summary>
        public abstract void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);

        /// <summary>
        /// This batch method has three out collections rather than two, alongside the
        /// acquireLockFirst flag. As with the technician batch, every out argument is assigned
        /// whenever the method returns without throwing.
        /// </summary>
        public abstract void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);

        /// <summary>
        /// It takes neither a session nor credentials, so the identity whose access is checked must
        /// come from state held by the implementation.
        /// </summary>
        public abstract bool CheckAccessToTechnician(TechnicianInfo technicianInfo);

        /// <summary>
        /// This is the first of many Convert overloads, one per info type. The compiler chooses
        /// among them by the static type of info, so passing a bare null literal is ambiguous and
        /// fails to compile unless it is cast to a specific info type.
        /// </summary>
        public abstract Core.BOM.Administration.LicenseType Convert(DBSession session, Core.BOM.Administration.LicenseTypeInfo info);

        public abstract Department Convert(DBSession session, DepartmentInfo info);

        public abstract DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info);

        public abstract Location Convert(DBSession session, LocationInfo info);

        public abstract Network Convert(DBSession session, NetworkInfo info);

        public abstract Policy Convert(DBSession session, PolicyInfo info);

        public abstract Priority Convert(DBSession session, PriorityInfo info);

        public abstract Technician Convert(DBSession session, TechnicianInfo info);

        public abstract User Convert(DBSession session, UserInfo info);

        public abstract UserLookup1 Convert(DBSession session, UserLookup1Info info);

        public abstract UserLookup2 Convert(DBSession session, UserLookup2Info info);

        public abstract UserLookup3 Convert(DBSession session, UserLookup3Info info);

        public abstract UserLookup4 Convert(DBSession session, UserLookup4Info info);

        public abstract UserLookup5 Convert(DBSession session, UserLookup5Info info);

        public abstract UserLookup6 Convert(DBSession session, UserLookup6Info info);

        public abstract UserLookup7 Convert(DBSession session, UserLookup7Info info);

        public abstract UserLookup8 Convert(DBSession session, UserLookup8Info info);

        public abstract Vendor Convert(DBSession session, VendorInfo info);

        /// <summary>
        /// A GridView is both passed in and returned. Callers should keep the returned object
        /// rather than assume o was filled in place.
        /// </summary>
        public abstract Core.BOM.Common.GridView CreateAndLoadGridView(DBSession session, Core.BOM.Common.GridView o);

        /// <summary>
        /// These Create methods return a plain object, so the caller must cast the result to use
        /// it. CreateUser, by contrast, is void and returns nothing.
        /// </summary>
        public abstract object CreateAnnouncement(DBSession session, Announcement o);

        public abstract object CreateDepartment(DBSession session, Department o);

        public abstract object CreateDepartmentNumber(DBSession session, DepartmentNumber o);

        /// <summary>
        /// The file-attachment members take a repository name, an integer Id and an attachment
        /// name, but no DBSession. None of them can join a caller's session.
        /// </summary>
        public abstract void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName);

        public abstract object CreateLocation(DBSession session, Location o);

        public abstract object CreateNetwork(DBSession session, Network o);

        public abstract object CreatePolicy(DBSession session, Policy o);

        public abstract void CreateUser(DBSession session, User user);

        public abstract object CreateVendor(DBSession session, Vendor o);

        public abstract void DeleteAnnouncement(DBSession session, Announcement o);

        public abstract void DeleteDepartment(DBSession session, Department o);

        public abstract void DeleteDepartmentNumber(DBSession session, DepartmentNumber o);

        /// <summary>
        /// DeleteFileAttachments, declared next, takes no attachment name. It is keyed only by
        /// repository name and Id, whereas this overload also needs the attachment name.
        /// </summary>
        public abstract void DeleteFileAttachment(string repositoryName, int Id, string attachmentName);

        public abstract void DeleteFileAttachments(string repositoryName, int Id);

        public abstract void DeleteGridView(DBSession session, Core.BOM.Common.GridView o);

        public abstract void DeleteLocation(DBSession session, Location o);

        public abstract void DeleteNetwork(DBSession session, Network o);

        public abstract void DeletePolicy(DBSession session, Policy o);

        public abstract void DeletePriority(DBSession session, Priority o);

        /// <summary>
        /// DeleteTechnician and DeleteUser have the same shape as the other Delete members: a
        /// session, the full business object and a void result.
        /// </summary>
        public abstract void DeleteTechnician(DBSession session, Technician technician);

        public abstract void DeleteUser(DBSession session, User user);

        /// <summary>
        /// Each of the eight UserLookup types has its own Convert, Delete, Find-by-name,
        /// GetAll-infos, Get, Get-info and Persist member. A change to one lookup type usually has
        /// to be repeated for all eight to keep them in step.
        /// </summary>
        public abstract void DeleteUserLookup1(DBSession session, UserLookup1 o);

        public abstract void DeleteUserLookup2(DBSession session, UserLookup2 o);

        public abstract void DeleteUserLookup3(DBSession session, UserLookup3 o);

        public abstract void DeleteUserLookup4(DBSession session, UserLookup4 o);

        public abstract void DeleteUserLookup5(DBSession session, UserLookup5 o);

        public abstract void DeleteUserLookup6(DBSession session, UserLookup6 o);

        public abstract void DeleteUserLookup7(DBSession session, UserLookup7 o);

        public abstract void DeleteUserLookup8(DBSession session, UserLookup8 o);

        public abstract void DeleteVendor(DBSession session, Vendor o);

        /// <summary>
        /// FetchDirectorySchema and SearchForDirectoryObjects take only a DirectoryLocation, with
        /// no session. The directory work they describe is addressed apart from the database
        /// members.
        /// </summary>
        public abstract StringList FetchDirectorySchema(DirectoryLocation directoryLocation);

        /// <summary>
        /// The result is the non-generic IList, so items come back typed as object and must be
        /// cast. The owner is identified by two plain ints, a type id and an owner id.
        /// </summary>
        public abstract IList FindAttachments(DBSession session, int ownerTypeId, int ownerId);

        /// <summary>
        /// The Find members return collections, which can hold zero, one or many matches.
        /// Single-object getters such as GetByDomainUser return one User instead.
        /// </summary>
        public abstract UserCollection FindByDomainUser(DBSession session, string domainuser);

        public abstract UserCollection FindBySID(DBSession session, string sid);

        public abstract DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number);

        public abstract DepartmentCollection FindDepartmentsByName(DBSession session, string name);

        public abstract DepartmentInfo FindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber);

        /// <summary>
        /// technicianId is nullable, so null is a value the implementation can treat apart from any
        /// real id. FindHardwareTreeView and FindHardwareTreeViews, by contrast, take a plain int
        /// and always need an actual technician id.
        /// </summary>
        public abstract Core.BOM.Common.GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId);

        public abstract GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);

        public abstract GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId);

        public abstract LocationCollection FindLocationsByName(DBSession session, string locationName);

        public abstract NetworkCollection FindNetworksByName(DBSession session, string networkName);

        public abstract PolicyCollection FindPoliciesByName(DBSession session, string name);

        public abstract PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name);

        public abstract PriorityCollection FindPrioritiesByName(DBSession session, string priorityName);

        public abstract GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId);

        public abstract TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name);

        public abstract TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser);

        public abstract TechnicianCollection FindTechniciansByLogin(DBSession session, string login);

        public abstract TechnicianCollection FindTechniciansByName(DBSession session, string name);

        public abstract TechnicianCollection FindTechniciansBySID(DBSession session, string sid);

        public abstract TechnicianCollection FindTechniciansWithEmail(DBSession session);

        public abstract UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName);

        public abstract UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName);

        public abstract UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName);

        public abstract UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName);

        public abstract UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName);

        public abstract UserLookup6Collection FindUserLookup6ByName(DBSession session, string udfName);

        public abstract UserLookup7Collection FindUserLookup7ByName(DBSession session, string udfName);

        public abstract UserLookup8Collection FindUserLookup8ByName(DBSession session, string udfName);

        public abstract UserCollection FindUsersByLogin(DBSession session, string login);

        public abstract VendorCollection FindVendorsByName(DBSession session, string vendorName);

        public abstract AnnouncementCollection GetAllAnnouncements(DBSession session);

        public abstract DepartmentInfoCollection GetAllDepartmentInfos(DBSession session);

        /// <summary>
        /// This overload takes SecurityCredentials instead of a DBSession. GetAllLocationInfos and
        /// GetAllTechnicianInfos have the same pair, so a caller holding only credentials can still
        /// fetch these lists.
        /// </summary>
        public abstract DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials adminCredentials);

        public abstract DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session);

        public abstract DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session);

        public abstract GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);

        public abstract Core.BOM.Administration.LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session);

        public abstract LocationInfoCollection GetAllLocationInfos(DBSession session);

        public abstract LocationInfoCollection GetAllLocationInfos(SecurityCredentials adminCredentials);

        public abstract LocationCollection GetAllLocations(DBSession session);

        public abstract TechnicianCollection GetAllLoggedInTechnicians(DBSession session);

        public abstract NetworkInfoCollection GetAllNetworkInfos(DBSession session);

        public abstract PolicyInfoCollection GetAllPolicyInfos(DBSession session);

        public abstract PriorityInfoCollection GetAllPriorityInfos(DBSession session);

        public abstract PolicyCollection GetAllPublicPolicies(DBSession session);

        public abstract PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session);

        public abstract AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session);

        public abstract TechnicianInfoCollection GetAllTechnicianInfos(DBSession session);

        public abstract TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials adminCredentials);

        public abstract TechnicianCollection GetAllTechnicians(DBSession session);

        public abstract UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session);

        public abstract UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session);

        public abstract UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session);

        public abstract UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session);

        public abstract UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session);

        public abstract UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session);

        public abstract UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session);

        public abstract UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session);

        public abstract UserCollection GetAllUsers(DBSession session);

        public abstract VendorInfoCollection GetAllVendorInfos(DBSession session);

        /// <summary>
        /// The three licence-count members (allocated, available, total) each take only a
        /// LicenseTypeValue and return an int, with no session. Nothing in this class ties the
        /// three figures together.
        /// </summary>
        public abstract int GetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue);

        /// <summary>
        /// The id is typed as object, so any argument compiles. A key of the wrong type surfaces
        /// only at run time, inside the implementation.
        /// </summary>
        public abstract Core.BOM.Administration.Announcement GetAnnouncement(DBSession session, object id);

        public abstract int GetAssetCount(DBSession session, User user);

        public abstract int GetAvailableLicenseCount(LicenseTypeValue licenseTypeValue);

        public abstract User GetByDomainUser(DBSession session, string domainUser);

        public abstract GridView GetDefaultGridView(DBSession dbSession, string gridKey);

        public abstract GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName);

        public abstract Policy GetDefaultPolicy(DBSession session);

        public abstract PolicyInfo GetDefaultPolicyInfo(DBSession session);

        /// <summary>
        /// Overloads taking object and string are chosen at compile time. A string argument binds
        /// to the string overload because string is more specific than object, so a string id must
        /// be cast to object to reach the id lookup.
        /// </summary>
        public abstract Department GetDepartment(DBSession session, object id);

        public abstract Department GetDepartment(DBSession session, string departmentName);

        public abstract DepartmentInfo GetDepartmentInfo(DBSession session, object id);

        /// <summary>
        /// GetDepartmentNumber has three overloads, taking a DepartmentInfo, an object id or a
        /// string number. The most specific static type wins, so a string always goes to the string
        /// overload unless it is cast to object.
        /// </summary>
        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo);

        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, object id);

        public abstract DepartmentNumber GetDepartmentNumber(DBSession session, string number);

        public abstract DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id);

        public abstract DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler);

        public abstract DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber);

        public abstract byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName);

        public abstract GuidedTaskLog GetGuidedTaskLog(DBSession session, object id);

        public abstract GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId);

        public abstract Location GetLocation(DBSession session, object id);

        public abstract Location GetLocation(DBSession session, string name);

        public abstract LocationInfo GetLocationInfo(DBSession session, object id);

        public abstract DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler);

        public abstract Network GetNetwork(DBSession session, object id);

        public abstract Network GetNetwork(DBSession session, string name);

        public abstract NetworkInfo GetNetworkInfo(DBSession session, object id);

        /// <summary>
        /// The method takes a DateTime and returns a bare count, not the announcements themselves.
        /// </summary>
        public abstract int GetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate);

        public abstract Policy GetPolicy(DBSession session, object id);

        public abstract Policy GetPolicy(DBSession session, string name);

        public abstract PolicyInfo GetPolicyInfo(DBSession session, object id);

        public abstract PolicyInfo GetPolicyInfo(DBSession session, string name);

        /// <summary>
        /// Five of the parameters are strings: a configuration file, two section names and a style
        /// sheet file. The record is an int id, and the report comes back as one string.
        /// </summary>
        public abstract string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId);

        public abstract Priority GetPriority(DBSession session, object id);

        public abstract PriorityInfo GetPriorityInfo(DBSession session, object id);

        public abstract Core.BOM.SystemLog.SystemLogMessage GetSystemLogMessage(DBSession session, object id);

        public abstract Technician GetTechnician(DBSession session, object id);

        public abstract Technician GetTechnicianByDomainUser(DBSession session, string domainUser);

        public abstract Technician GetTechnicianByLogin(DBSession session, string login);

        public abstract Technician GetTechnicianByName(DBSession session, string name);

        public abstract Technician GetTechnicianBySID(DBSession session, string sid);

        public abstract TechnicianInfo GetTechnicianInfo(DBSession session, object id);

        public abstract TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login);

        /// <summary>
        /// This overload takes neither a session nor credentials, unlike the credentials overload
        /// declared next. It depends entirely on the implementation's own context.
        /// </summary>
        public abstract DataSet GetTechnicianSearchResults(SearchHandler searchHandler);

        public abstract DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler);

        public abstract TechnicianCollection GetTechnicians(DBSession session, DepartmentInfo department);

        public abstract int GetTotalLicenseCount(LicenseTypeValue licenseTypeValue);

        public abstract User GetUser(DBSession session, object id);

        /// <summary>
        /// This overload adds obtainLock. The two-argument GetUser declared before it has no such
        /// flag, so the plain call leaves any lock choice to the implementation.
        /// </summary>
        public abstract User GetUser(DBSession session, object id, bool obtainLock);

        public abstract User GetUserByFullName(DBSession session, string fullName);

        public abstract User GetUserByLogin(DBSession session, string login);

        public abstract User GetUserBySID(DBSession session, string sid);

        public abstract UserInfo GetUserInfo(DBSession session, object id);

        public abstract UserLookup1 GetUserLookup1(DBSession session, object id);

        public abstract UserLookup1Info GetUserLookup1Info(DBSession session, object id);

        public abstract UserLookup2 GetUserLookup2(DBSession session, object id);

        public abstract UserLookup2Info GetUserLookup2Info(DBSession session, object id);

        public abstract UserLookup3 GetUserLookup3(DBSession session, object id);

        public abstract UserLookup3Info GetUserLookup3Info(DBSession session, object id);

        public abstract UserLookup4 GetUserLookup4(DBSession session, object id);

        public abstract UserLookup4Info GetUserLookup4Info(DBSession session, object id);

        public abstract UserLookup5 GetUserLookup5(DBSession session, object id);

        public abstract UserLookup5Info GetUserLookup5Info(DBSession session, object id);

        public abstract UserLookup6 GetUserLookup6(DBSession session, object id);

        public abstract UserLookup6Info GetUserLookup6Info(DBSession session, object id);

        public abstract UserLookup7 GetUserLookup7(DBSession session, object id);

        public abstract UserLookup7Info GetUserLookup7Info(DBSession session, object id);

        public abstract UserLookup8 GetUserLookup8(DBSession session, object id);

        public abstract UserLookup8Info GetUserLookup8Info(DBSession session, object id);

        public abstract DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// This overload adds an IdCollection of filtered-out ids to the two-argument form. Both
        /// return a DataSet built from a SearchHandler.
        /// </summary>
        public abstract DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);

        /// <summary>
        /// Here the id is an int rather than object, so a non-integer key is rejected at compile
        /// time.
        /// </summary>
        public abstract UserWithInvoiceInfo GetUserWithInvoiceInfo(DBSession session, int id);

        public abstract UserCollection GetUsers(DBSession session, DepartmentInfo department);

        public abstract Vendor GetVendor(DBSession session, object id);

        public abstract Vendor GetVendor(DBSession session, string name);

        public abstract VendorInfo GetVendorInfo(DBSession session, object id);

        /// <summary>
        /// The method takes just a bool and returns nothing. Any outcome is visible only through
        /// side effects or exceptions.
        /// </summary>
        public abstract void ImportDirectoryData(bool isRequestedMonitoringCycle);

        /// <summary>
        /// The IsDuplicate members take a name and an int id but no session, and return only a
        /// bool.
        /// </summary>
        public abstract bool IsDuplicateDepartment(string name, int departmentId);

        public abstract bool IsDuplicateLocation(string name, int locationId);

        public abstract bool IsDuplicateTechnicianLogin(string login, int technicianId);

        public abstract bool IsDuplicateTechnicianName(string name, int technicianId);

        public abstract bool IsSelfServiceAutoCreateAllowed();

        public abstract bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        public abstract bool IsTechnicianLoggedIn(DBSession session, Technician technician);

        public abstract bool IsUserLoginIdAvailable(string loginId);

        /// <summary>
        /// Locking members come in three forms. LockUserById takes an id and a lockIdentifier and
        /// returns the User. UnlockUser takes the object and returns a bool, while UnlockUserById
        /// takes an id and is void.
        /// </summary>
        public abstract User LockUserById(DBSession session, int id, string lockIdentifier);

        public abstract void PersistAnnouncement(DBSession session, Core.BOM.Administration.Announcement o);

        public abstract void PersistDepartment(DBSession session, Department o);

        public abstract void PersistDepartmentNumber(DBSession session, DepartmentNumber o);

        public abstract void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o);

        public abstract void PersistLocation(DBSession session, Location o);

        public abstract void PersistNetwork(DBSession session, Network o);

        public abstract void PersistPolicy(DBSession session, Policy o);

        public abstract void PersistPriority(DBSession session, Priority o);

        /// <summary>
        /// PersistTechnician is the only Persist member with a third argument, the licence type.
        /// The others take just a session and the object.
        /// </summary>
        public abstract void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        public abstract void PersistUser(DBSession session, User o);

        public abstract void PersistUserLookup1(DBSession session, UserLookup1 o);

        public abstract void PersistUserLookup2(DBSession session, UserLookup2 o);

        public abstract void PersistUserLookup3(DBSession session, UserLookup3 o);

        public abstract void PersistUserLookup4(DBSession session, UserLookup4 o);

        public abstract void PersistUserLookup5(DBSession session, UserLookup5 o);

        public abstract void PersistUserLookup6(DBSession session, UserLookup6 o);

        public abstract void PersistUserLookup7(DBSession session, UserLookup7 o);

        public abstract void PersistUserLookup8(DBSession session, UserLookup8 o);

        public abstract void PersistVendor(DBSession session, Vendor o);

        /// <summary>
        /// The method takes client credentials and the int id of the technician to reset, not a
        /// session.
        /// </summary>
        public abstract void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset);

        /// <summary>
        /// The Search members return a SearchHandler, and the matching Get…SearchResults members
        /// accept one and return a DataSet. The types line up so a search runs in two calls, first
        /// to build the handler and then to fetch results.
        /// </summary>
        public abstract SearchHandler SearchDepartments(DBSession session, string searchTerms);

        public abstract DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation location);

        public abstract SearchHandler SearchLocations(DBSession session, string searchTerms);

        public abstract SearchHandler SearchTechnicians(DBSession session, string searchTerms);

        public abstract SearchHandler SearchUsers(DBSession session, string searchTerms);

        public abstract void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        /// <summary>
        /// Each TryGet member returns a bool and writes an out string. C# requires the out value to
        /// be assigned on every normal return, so a caller receives something even when the result
        /// is false.
        /// </summary>
        public abstract bool TryGetDomainUserBySid(string sid, out string domainUser);

        public abstract bool TryGetTechnicianDomainUserBySid(string sid, out string domainUser);

        public abstract bool TryGetTechnicianLoginBySid(string sid, out string login);

        /// <summary>
        /// UnlockUser returns a bool, but UnlockUserById returns void. Only the object form lets a
        /// caller see a result directly.
        /// </summary>
        public abstract bool UnlockUser(DBSession session, User lockableObject);

        public abstract void UnlockUserById(DBSession session, int id);

        /// <summary>
        /// Update members exist for only six types: departments, department numbers, locations,
        /// networks, policies and vendors. Every other type is saved through its Persist member.
        /// </summary>
        public abstract void UpdateDepartment(DBSession session, Department o);

        public abstract void UpdateDepartmentNumber(DBSession session, DepartmentNumber o);

        public abstract void UpdateLocation(DBSession session, Location o);

        public abstract void UpdateNetwork(DBSession session, Network o);

        public abstract void UpdatePolicy(DBSession session, Policy o);

        public abstract void UpdateVendor(DBSession session, Vendor o);
    }
}
