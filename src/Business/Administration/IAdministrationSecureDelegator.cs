// Generated from the public members of AdministrationSecure.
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

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The secure front of the implementation: each call carries the caller's credentials, which are set in
    /// the call context for the call's length.
    /// </summary>
    public interface IAdministrationSecureDelegator : IDisposable
    {
        /// <summary>
        /// The caller passes a DBSession on each call, and most members here do the same. The
        /// interface declares no members that hold a session, so no session state carries over
        /// between calls through this contract. The method returns void, so the created user is
        /// reported only through the User object that was passed in, or not at all.
        /// </summary>
        void CreateUser(SecurityCredentials credentials, DBSession session, User user);

        /// <summary>
        /// Takes the whole User rather than an id. A caller holding only an id has to load the user
        /// first, for example through one of the GetUser overloads further down.
        /// </summary>
        void DeleteUser(SecurityCredentials credentials, DBSession session, User user);

        /// <summary>
        /// The bool chooses between granting and withdrawing the self-service license for one user.
        /// The method returns void, so this signature gives no result to show whether the change
        /// took effect.
        /// </summary>
        void AllocateSelfServiceLicense(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized);

        /// <summary>
        /// The batch form of AllocateSelfServiceLicense. Failures come back in three separate out
        /// collections: not enough licenses, could not lock, and unknown id. Because they are out
        /// parameters, C# requires all three to be assigned whenever the method returns normally.
        /// When acquireLockFirst is false, failedToLockIds is still assigned. Since the method
        /// returns void, these lists are the only per-id outcome a caller receives.
        /// </summary>
        void ChangeUserSelfServiceLicenseInBatch(SecurityCredentials credentials, DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds);

        /// <summary>
        /// Takes a caller-chosen lockIdentifier and returns the locked User. The matching
        /// UnlockUserById takes only the id. So the unlock signature does not ask for the
        /// identifier that the lock used.
        /// </summary>
        User LockUserById(SecurityCredentials credentials, DBSession session, int id, string lockIdentifier);

        /// <summary>
        /// Returns void. UnlockUser below takes the User object and returns a bool, so a caller who
        /// needs an outcome from unlocking has to use that form.
        /// </summary>
        void UnlockUserById(SecurityCredentials credentials, DBSession session, int id);

        /// <summary>
        /// Filters by DepartmentInfo. GetAllUsers further down takes no filter.
        /// </summary>
        UserCollection GetUsers(SecurityCredentials credentials, DBSession session, DepartmentInfo department);

        UserWithInvoiceInfo GetUserWithInvoiceInfo(SecurityCredentials credentials, DBSession session, int id);

        /// <summary>
        /// One of the members that take credentials but no DBSession.
        /// IsSelfServiceAutoCreateAllowed has the same credential-only shape and is the query that
        /// sits alongside it.
        /// </summary>
        void AutoCreateSelfServiceUser(SecurityCredentials credentials, User user);

        /// <summary>
        /// Takes no session. The answer is a bool about the given loginId, so the signature carries
        /// no reservation for that id into a later CreateUser call.
        /// </summary>
        bool IsUserLoginIdAvailable(SecurityCredentials credentials, string loginId);

        /// <summary>
        /// Follows the .NET Try pattern: a bool result together with an out string. C# requires
        /// domainUser to be assigned on every normal return, whatever the bool is.
        /// </summary>
        bool TryGetDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser);

        bool IsSelfServiceAutoCreateAllowed(SecurityCredentials credentials);

        TechnicianCollection FindTechniciansWithEmail(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Overload of GetAllTechnicianInfos whose second parameter is another SecurityCredentials.
        /// The form further down takes a DBSession in that position instead. Overload resolution
        /// chooses between them by the static type of the second argument.
        /// </summary>
        TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

        /// <summary>
        /// Takes a LicenseTypeValue next to the technician, so saving a technician and choosing its
        /// license type travel in one call. SetLicenseType changes only the type.
        /// </summary>
        void PersistTechnician(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        void DeleteTechnician(SecurityCredentials credentials, DBSession session, Technician technician);

        bool IsTechnicianLoggedIn(SecurityCredentials credentials, DBSession session, Technician technician);

        void SetLicenseType(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        /// <summary>
        /// The technician batch counterpart of ChangeUserSelfServiceLicenseInBatch. It has only two
        /// out lists, not enough licenses and unknown id, and no lock option or lock-failure list.
        /// Both lists are assigned on every normal return, as C# requires for out parameters.
        /// </summary>
        void ChangeTechnicianLicenseTypeInBatch(SecurityCredentials credentials, DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown);

        TechnicianCollection GetTechnicians(SecurityCredentials credentials, DBSession session, DepartmentInfo department);

        /// <summary>
        /// Asks about a specific technician and license type together, and returns only a bool, not
        /// a count.
        /// </summary>
        bool IsTechnicianLicenseAvailable(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue);

        /// <summary>
        /// Takes a TechnicianInfo and credentials but no session. Like the other Check and Is
        /// members, it returns a bool.
        /// </summary>
        bool CheckAccessToTechnician(SecurityCredentials credentials, TechnicianInfo technicianInfo);

        /// <summary>
        /// A Try-pattern pair for technicians: one yields the domain user and the next yields the
        /// login. Each out string is assigned on every normal return.
        /// </summary>
        bool TryGetTechnicianDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser);

        bool TryGetTechnicianLoginBySid(SecurityCredentials credentials, string sid, out string login);

        /// <summary>
        /// This and the next two members return an int per LicenseTypeValue and take no DBSession.
        /// Each is a separate call with its own credentials.
        /// </summary>
        int GetTotalLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

        int GetAllocatedLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

        int GetAvailableLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue);

        LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

        DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials);

        /// <summary>
        /// Lookup by department name. A second GetDepartment overload takes an object id. A string
        /// argument binds here, because string is a closer match than object, while an int or any
        /// other value binds to the object overload. To pass a string key as an id, cast it to
        /// object first.
        /// </summary>
        Department GetDepartment(SecurityCredentials credentials, DBSession session, string departmentName);

        /// <summary>
        /// Returns a single DepartmentInfo. GetDepartments below takes the same DepartmentNumber
        /// argument but returns a DepartmentCollection.
        /// </summary>
        DepartmentInfo FindFirstDepartmentInfo(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber);

        DepartmentCollection GetDepartments(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber);

        /// <summary>
        /// This method and the next take the same two arguments in the same order, Info objects
        /// only with no session. They ask the question in opposite directions between department
        /// and department number.
        /// </summary>
        bool CanDepartmentPopulateDepartmentNumber(SecurityCredentials credentials, DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber);

        bool CanDepartmentNumberPopulateDepartment(SecurityCredentials credentials, DepartmentInfo department, DepartmentNumberInfo departmentNumber);

        /// <summary>
        /// Three GetDepartmentNumber overloads exist, taking a DepartmentInfo, an object id or a
        /// string number. The static argument type picks the overload. A string binds to the number
        /// lookup, not to the id lookup.
        /// </summary>
        DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentInfo departmentInfo);

        /// <summary>
        /// Each IsDuplicate member takes the candidate value together with an int id and no
        /// session. Callers pass the id of the record that the value belongs to.
        /// </summary>
        bool IsDuplicateTechnicianName(SecurityCredentials credentials, string name, int technicianId);

        bool IsDuplicateTechnicianLogin(SecurityCredentials credentials, string login, int technicianId);

        bool IsDuplicateDepartment(SecurityCredentials credentials, string name, int departmentId);

        bool IsDuplicateLocation(SecurityCredentials credentials, string name, int locationId);

        /// <summary>
        /// Within this interface the Search members are the only ones that return a SearchHandler.
        /// That handler is the input to GetUserSearchResults, so a search takes two calls: build
        /// the handler from searchTerms, then fetch a DataSet with it.
        /// </summary>
        SearchHandler SearchUsers(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// The overload with an IdCollection of ids to filter out. The shorter overload below has
        /// no such argument.
        /// </summary>
        DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds);

        DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        SearchHandler SearchDepartments(SecurityCredentials credentials, DBSession session, string searchTerms);

        DataSet GetDepartmentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        SearchHandler SearchLocations(SecurityCredentials credentials, DBSession session, string searchTerms);

        DataSet GetLocationSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler);

        /// <summary>
        /// SearchTechnicians takes a DBSession, but both GetTechnicianSearchResults overloads take
        /// none. The handler returned here is passed on without the session it was built in.
        /// </summary>
        SearchHandler SearchTechnicians(SecurityCredentials credentials, DBSession session, string searchTerms);

        /// <summary>
        /// The same two-credentials shape as GetAllTechnicianInfos. The overload below drops the
        /// second SecurityCredentials.
        /// </summary>
        DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SecurityCredentials securityCredentials, SearchHandler searchHandler);

        DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler);

        /// <summary>
        /// Attachments are addressed by three values: repositoryName, Id and attachmentName.
        /// CreateFileAttachment and DeleteFileAttachment take the same three.
        /// </summary>
        byte[] GetFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName);

        void DeleteFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName);

        /// <summary>
        /// Differs from DeleteFileAttachment only in lacking attachmentName.
        /// </summary>
        void DeleteFileAttachments(SecurityCredentials credentials, string repositoryName, int Id);

        /// <summary>
        /// The file content comes first, followed by the same repositoryName, Id and attachmentName
        /// that GetFileAttachment takes.
        /// </summary>
        void CreateFileAttachment(SecurityCredentials credentials, byte[] fileContent, string repositoryName, int Id, string attachmentName);

        /// <summary>
        /// Takes two credential sets, credentials and clientCredentials, plus the technician id to
        /// reset.
        /// </summary>
        void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, SecurityCredentials clientCredentials, int technicianIdToReset);

        /// <summary>
        /// Takes no session, and the bool is the only input besides the credentials.
        /// </summary>
        void ImportDirectoryData(SecurityCredentials credentials, bool isRequestedMonitoringCycle);

        DirectoryObjectCollection SearchForDirectoryObjects(SecurityCredentials credentials, DirectoryLocation location);

        StringList FetchDirectorySchema(SecurityCredentials credentials, DirectoryLocation directoryLocation);

        /// <summary>
        /// Takes a DBSession named dbSession and returns a string. Four string names and a recordId
        /// go into building the report.
        /// </summary>
        string GetPreviewReport(SecurityCredentials credentials, DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId);

        /// <summary>
        /// The lastCheckDate DateTime is passed as given, and the result is an int count.
        /// </summary>
        int GetNewAnnouncementCount(SecurityCredentials credentials, DBSession dbSession, DateTime lastCheckDate);

        /// <summary>
        /// Tree views are keyed by system asset type name and technician id. FindHardwareTreeView
        /// adds a viewId to pick one, and GetDefaultHardwareTreeView drops the technician id.
        /// </summary>
        GridViewCollection FindHardwareTreeViews(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId);

        GridView FindHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId);

        GridView GetDefaultHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName);

        GridViewCollection FindTechnicianGridViews(SecurityCredentials credentials, DBSession dbSession, string gridViewName, int technicianId);

        GridView GetDefaultGridView(SecurityCredentials credentials, DBSession dbSession, string gridKey);

        /// <summary>
        /// Guided task logs are written with a GuidedTaskLog object and read back with an object id
        /// or a technician id.
        /// </summary>
        void PersistGuidedTaskLog(SecurityCredentials credentials, DBSession session, GuidedTaskLog o);

        GuidedTaskLog GetGuidedTaskLog(SecurityCredentials credentials, DBSession session, object id);

        GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId);

        /// <summary>
        /// Shares its parameters with GetGuidedTaskLogsByTechnicianId. The two differ only by name.
        /// </summary>
        GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId);

        User GetUser(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// Adds obtainLock to the plain GetUser overload. A lock taken through this path can be
        /// paired with UnlockUser, which takes the returned User.
        /// </summary>
        User GetUser(SecurityCredentials credentials, DBSession session, object id, bool obtainLock);

        UserInfo GetUserInfo(SecurityCredentials credentials, DBSession session, object id);

        UserCollection FindByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser);

        User GetByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser);

        User GetUserBySID(SecurityCredentials credentials, DBSession session, string sid);

        UserCollection FindBySID(SecurityCredentials credentials, DBSession session, string sid);

        /// <summary>
        /// One of many Convert overloads that differ only by the Info type of the last argument.
        /// The compiler picks the overload from that argument's static type, and the return type
        /// follows it, for example UserInfo to User and TechnicianInfo to Technician.
        /// </summary>
        User Convert(SecurityCredentials credentials, DBSession session, UserInfo info);

        void PersistUser(SecurityCredentials credentials, DBSession session, User o);

        /// <summary>
        /// Takes the User object and returns a bool. UnlockUserById takes an id and returns void.
        /// </summary>
        bool UnlockUser(SecurityCredentials credentials, DBSession session, User lockableObject);

        UserCollection FindUsersByLogin(SecurityCredentials credentials, DBSession session, string login);

        User GetUserByLogin(SecurityCredentials credentials, DBSession session, string login);

        User GetUserByFullName(SecurityCredentials credentials, DBSession session, string fullName);

        UserCollection GetAllUsers(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Returns an int count for one User object.
        /// </summary>
        int GetAssetCount(SecurityCredentials credentials, DBSession session, User user);

        Technician GetTechnician(SecurityCredentials credentials, DBSession session, object id);

        TechnicianInfo GetTechnicianInfo(SecurityCredentials credentials, DBSession session, object id);

        TechnicianCollection FindTechniciansByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser);

        Technician GetTechnicianByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser);

        Technician GetTechnicianBySID(SecurityCredentials credentials, DBSession session, string sid);

        TechnicianCollection FindTechniciansBySID(SecurityCredentials credentials, DBSession session, string sid);

        Technician GetTechnicianByName(SecurityCredentials credentials, DBSession session, string name);

        Technician GetTechnicianByLogin(SecurityCredentials credentials, DBSession session, string login);

        TechnicianInfoCollection FindTechnicianInfosByName(SecurityCredentials credentials, DBSession session, string name);

        TechnicianInfo GetTechnicianInfoByLogin(SecurityCredentials credentials, DBSession session, string login);

        TechnicianCollection FindTechniciansByName(SecurityCredentials credentials, DBSession session, string name);

        TechnicianCollection FindTechniciansByLogin(SecurityCredentials credentials, DBSession session, string login);

        TechnicianCollection GetAllTechnicians(SecurityCredentials credentials, DBSession session);

        /// <summary>
        /// Returns the logged-in technicians as a whole collection. IsTechnicianLoggedIn answers
        /// the same question for one technician.
        /// </summary>
        TechnicianCollection GetAllLoggedInTechnicians(SecurityCredentials credentials, DBSession session);

        TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, DBSession session);

        Technician Convert(SecurityCredentials credentials, DBSession session, TechnicianInfo info);

        /// <summary>
        /// Returns object, which is the same type as the id parameter of the GetPolicy overload
        /// below. Update, Delete and Persist all return void.
        /// </summary>
        object CreatePolicy(SecurityCredentials credentials, DBSession session, Policy o);

        void UpdatePolicy(SecurityCredentials credentials, DBSession session, Policy o);

        void DeletePolicy(SecurityCredentials credentials, DBSession session, Policy o);

        Policy GetPolicy(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// The string counterpart of GetPolicy(object). A string argument binds here, so a policy
        /// id held in a string must be cast to object to reach the id overload.
        /// </summary>
        Policy GetPolicy(SecurityCredentials credentials, DBSession session, string name);

        PolicyCollection GetAllPublicPolicies(SecurityCredentials credentials, DBSession session);

        void PersistPolicy(SecurityCredentials credentials, DBSession session, Policy o);

        Policy GetDefaultPolicy(SecurityCredentials credentials, DBSession session);

        PolicyCollection FindPoliciesByName(SecurityCredentials credentials, DBSession session, string name);

        PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, object id);

        Policy Convert(SecurityCredentials credentials, DBSession session, PolicyInfo info);

        PolicyInfoCollection GetAllPolicyInfos(SecurityCredentials credentials, DBSession session);

        PolicyInfoCollection FindPolicyInfosByName(SecurityCredentials credentials, DBSession session, string name);

        PolicyInfo GetDefaultPolicyInfo(SecurityCredentials credentials, DBSession session);

        PolicyInfoCollection GetAllPublicPolicyInfos(SecurityCredentials credentials, DBSession session);

        PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, string name);

        /// <summary>
        /// Location, Vendor, Network and Department share the same set of members: Create returns
        /// object, Update, Delete and Persist return void, and Get has object-id and string-name
        /// overloads.
        /// </summary>
        object CreateLocation(SecurityCredentials credentials, DBSession session, Location o);

        void UpdateLocation(SecurityCredentials credentials, DBSession session, Location o);

        void DeleteLocation(SecurityCredentials credentials, DBSession session, Location o);

        Location GetLocation(SecurityCredentials credentials, DBSession session, object id);

        LocationInfo GetLocationInfo(SecurityCredentials credentials, DBSession session, object id);

        Location GetLocation(SecurityCredentials credentials, DBSession session, string name);

        LocationCollection GetAllLocations(SecurityCredentials credentials, DBSession session);

        LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, DBSession session);

        Location Convert(SecurityCredentials credentials, DBSession session, LocationInfo info);

        void PersistLocation(SecurityCredentials credentials, DBSession session, Location o);

        LocationCollection FindLocationsByName(SecurityCredentials credentials, DBSession session, string locationName);

        object CreateVendor(SecurityCredentials credentials, DBSession session, Vendor o);

        void PersistVendor(SecurityCredentials credentials, DBSession session, Vendor o);

        void UpdateVendor(SecurityCredentials credentials, DBSession session, Vendor o);

        void DeleteVendor(SecurityCredentials credentials, DBSession session, Vendor o);

        Vendor GetVendor(SecurityCredentials credentials, DBSession session, object id);

        VendorInfo GetVendorInfo(SecurityCredentials credentials, DBSession session, object id);

        VendorCollection FindVendorsByName(SecurityCredentials credentials, DBSession session, string vendorName);

        Vendor GetVendor(SecurityCredentials credentials, DBSession session, string name);

        VendorInfoCollection GetAllVendorInfos(SecurityCredentials credentials, DBSession session);

        Vendor Convert(SecurityCredentials credentials, DBSession session, VendorInfo info);

        object CreateNetwork(SecurityCredentials credentials, DBSession session, Network o);

        void UpdateNetwork(SecurityCredentials credentials, DBSession session, Network o);

        void DeleteNetwork(SecurityCredentials credentials, DBSession session, Network o);

        Network GetNetwork(SecurityCredentials credentials, DBSession session, object id);

        NetworkInfo GetNetworkInfo(SecurityCredentials credentials, DBSession session, object id);

        Network GetNetwork(SecurityCredentials credentials, DBSession session, string name);

        NetworkInfoCollection GetAllNetworkInfos(SecurityCredentials credentials, DBSession session);

        Network Convert(SecurityCredentials credentials, DBSession session, NetworkInfo info);

        void PersistNetwork(SecurityCredentials credentials, DBSession session, Network o);

        NetworkCollection FindNetworksByName(SecurityCredentials credentials, DBSession session, string networkName);

        object CreateDepartment(SecurityCredentials credentials, DBSession session, Department o);

        void UpdateDepartment(SecurityCredentials credentials, DBSession session, Department o);

        void DeleteDepartment(SecurityCredentials credentials, DBSession session, Department o);

        Department GetDepartment(SecurityCredentials credentials, DBSession session, object id);

        DepartmentInfo GetDepartmentInfo(SecurityCredentials credentials, DBSession session, object id);

        DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, DBSession session);

        Department Convert(SecurityCredentials credentials, DBSession session, DepartmentInfo info);

        void PersistDepartment(SecurityCredentials credentials, DBSession session, Department o);

        DepartmentCollection FindDepartmentsByName(SecurityCredentials credentials, DBSession session, string name);

        object CreateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

        void UpdateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

        void DeleteDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

        DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, object id);

        DepartmentNumberInfo GetDepartmentNumberInfo(SecurityCredentials credentials, DBSession session, object id);

        DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, string number);

        DepartmentNumberCollection FindDepartmentNumbersByNumber(SecurityCredentials credentials, DBSession session, string number);

        DepartmentNumberCollection GetAllDepartmentNumbers(SecurityCredentials credentials, DBSession session);

        void PersistDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o);

        DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(SecurityCredentials credentials, DBSession session);

        DepartmentNumber Convert(SecurityCredentials credentials, DBSession session, DepartmentNumberInfo info);

        PriorityInfoCollection GetAllPriorityInfos(SecurityCredentials credentials, DBSession session);

        PriorityInfo GetPriorityInfo(SecurityCredentials credentials, DBSession session, object id);

        Priority Convert(SecurityCredentials credentials, DBSession session, PriorityInfo info);

        void PersistPriority(SecurityCredentials credentials, DBSession session, Priority o);

        PriorityCollection FindPrioritiesByName(SecurityCredentials credentials, DBSession session, string priorityName);

        Priority GetPriority(SecurityCredentials credentials, DBSession session, object id);

        void DeletePriority(SecurityCredentials credentials, DBSession session, Priority o);

        /// <summary>
        /// The UserLookup1 to UserLookup8 groups each have the same seven members. Only the
        /// numbered type changes from group to group. The Find methods search by a parameter named
        /// udfName.
        /// </summary>
        UserLookup1InfoCollection GetAllUserLookup1Infos(SecurityCredentials credentials, DBSession session);

        UserLookup1Info GetUserLookup1Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup1 Convert(SecurityCredentials credentials, DBSession session, UserLookup1Info info);

        void PersistUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o);

        UserLookup1 GetUserLookup1(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o);

        UserLookup1Collection FindUserLookup1ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup2InfoCollection GetAllUserLookup2Infos(SecurityCredentials credentials, DBSession session);

        UserLookup2Info GetUserLookup2Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup2 Convert(SecurityCredentials credentials, DBSession session, UserLookup2Info info);

        void PersistUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o);

        UserLookup2 GetUserLookup2(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o);

        UserLookup2Collection FindUserLookup2ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup3InfoCollection GetAllUserLookup3Infos(SecurityCredentials credentials, DBSession session);

        UserLookup3Info GetUserLookup3Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup3 Convert(SecurityCredentials credentials, DBSession session, UserLookup3Info info);

        void PersistUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o);

        UserLookup3 GetUserLookup3(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o);

        UserLookup3Collection FindUserLookup3ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup4InfoCollection GetAllUserLookup4Infos(SecurityCredentials credentials, DBSession session);

        UserLookup4Info GetUserLookup4Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup4 Convert(SecurityCredentials credentials, DBSession session, UserLookup4Info info);

        void PersistUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o);

        UserLookup4 GetUserLookup4(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o);

        UserLookup4Collection FindUserLookup4ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup5InfoCollection GetAllUserLookup5Infos(SecurityCredentials credentials, DBSession session);

        UserLookup5Info GetUserLookup5Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup5 Convert(SecurityCredentials credentials, DBSession session, UserLookup5Info info);

        void PersistUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o);

        UserLookup5 GetUserLookup5(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o);

        UserLookup5Collection FindUserLookup5ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup6InfoCollection GetAllUserLookup6Infos(SecurityCredentials credentials, DBSession session);

        UserLookup6Info GetUserLookup6Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup6 Convert(SecurityCredentials credentials, DBSession session, UserLookup6Info info);

        void PersistUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o);

        UserLookup6 GetUserLookup6(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o);

        UserLookup6Collection FindUserLookup6ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup7InfoCollection GetAllUserLookup7Infos(SecurityCredentials credentials, DBSession session);

        UserLookup7Info GetUserLookup7Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup7 Convert(SecurityCredentials credentials, DBSession session, UserLookup7Info info);

        void PersistUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o);

        UserLookup7 GetUserLookup7(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o);

        UserLookup7Collection FindUserLookup7ByName(SecurityCredentials credentials, DBSession session, string udfName);

        UserLookup8InfoCollection GetAllUserLookup8Infos(SecurityCredentials credentials, DBSession session);

        UserLookup8Info GetUserLookup8Info(SecurityCredentials credentials, DBSession session, object id);

        UserLookup8 Convert(SecurityCredentials credentials, DBSession session, UserLookup8Info info);

        void PersistUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o);

        UserLookup8 GetUserLookup8(SecurityCredentials credentials, DBSession session, object id);

        void DeleteUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o);

        UserLookup8Collection FindUserLookup8ByName(SecurityCredentials credentials, DBSession session, string udfName);

        /// <summary>
        /// Announcements can be created, deleted, persisted, fetched by object id or listed. The
        /// self-service list is a separate member.
        /// </summary>
        object CreateAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

        void DeleteAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

        AnnouncementCollection GetAllAnnouncements(SecurityCredentials credentials, DBSession session);

        AnnouncementCollection GetAllSelfServiceAnnouncements(SecurityCredentials credentials, DBSession session);

        void PersistAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o);

        Announcement GetAnnouncement(SecurityCredentials credentials, DBSession session, object id);

        LicenseTypeInfoCollection GetAllLicenseTypeInfos(SecurityCredentials credentials, DBSession session);

        LicenseType Convert(SecurityCredentials credentials, DBSession session, LicenseTypeInfo info);

        SystemLogMessage GetSystemLogMessage(SecurityCredentials credentials, DBSession session, object id);

        /// <summary>
        /// The only grid-view member whose technicianId is int?, so null can be passed here. The
        /// technician grid-view members above require an int.
        /// </summary>
        GridViewCollection FindGridViews(SecurityCredentials credentials, DBSession session, string gridKey, string type, int? technicianId);

        void DeleteGridView(SecurityCredentials credentials, DBSession session, GridView o);

        /// <summary>
        /// Returns a GridView, unlike the Create members that return object.
        /// </summary>
        GridView CreateAndLoadGridView(SecurityCredentials credentials, DBSession session, GridView o);

        /// <summary>
        /// Returns a non-generic IList, so the element type isn't fixed by the signature and
        /// callers cast each item.
        /// </summary>
        IList FindAttachments(SecurityCredentials credentials, DBSession session, int ownerTypeId, int ownerId);

        /// <summary>
        /// From here to the end the members take no credentials. They cover instance information
        /// and the init, reinit, register, dispose and release callbacks. OnDispose is declared
        /// separately from IDisposable.Dispose, which the interface also inherits.
        /// </summary>
        BrariVan.Framework.Component.InstanceInformation GetInstanceInformation();

        /// <summary>
        /// OnInit and OnReinit take an untyped initData object, so its shape isn't fixed by this
        /// contract.
        /// </summary>
        void OnInit(object initData);

        void OnReinit(object initData);

        void OnRegister();

        void OnDispose();

        void OnRelease();
    }
}
