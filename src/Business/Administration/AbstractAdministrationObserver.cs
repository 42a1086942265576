// Generated from the public overrides of AdministrationLocal: a Pre and a Post hook per business call.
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
    /// Watches the calls made on the component: Pre runs before a call with its arguments, Post after it.
    /// The hooks do nothing until a derived observer overrides them.
    /// </summary>
    public abstract class AbstractAdministrationObserver
    {
        /// <summary>
        /// Defines an abstract base of paired, empty virtual hooks, one Pre and one Post for each
        /// administration operation on licenses, departments, locations, networks, policies,
        /// priorities, technicians, users, user lookups, vendors, announcements, grid views,
        /// attachments and directory import. A derived observer overrides only the hooks it needs,
        /// and every hook it leaves alone stays a no-op. The two hooks of a pair take the same
        /// arguments, except that an out parameter in a Pre hook becomes a ref parameter in the
        /// matching Post hook. No fields are kept here, so the class imposes no call order beyond
        /// what its callers impose.
        /// </summary>
        public virtual void PreAllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized) { }

        /// <summary>
        /// Receives the same three arguments as its Pre partner; the hook returns void and takes
        /// selfServiceAuthorized by value, so an override can inspect that flag but cannot replace
        /// it for the caller.
        /// </summary>
        public virtual void PostAllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized) { }

        /// <summary>
        /// One of the hooks with no DBSession parameter, so an override sees only the User and gets
        /// no session from this signature.
        /// </summary>
        public virtual void PreAutoCreateSelfServiceUser(User user) { }

        public virtual void PostAutoCreateSelfServiceUser(User user) { }

        /// <summary>
        /// Both arguments are Info objects rather than full business objects; this pair and the
        /// next differ only in the direction named and the parameter names, so an observer watching
        /// both checks overrides all four methods.
        /// </summary>
        public virtual void PreCanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber) { }

        public virtual void PostCanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber) { }

        public virtual void PreCanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber) { }

        public virtual void PostCanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber) { }

        /// <summary>
        /// C# requires every out parameter to be assigned before returning, so the base body sets
        /// both collections to default(IdCollection), which is null when IdCollection is a
        /// reference type; an override must assign them too, and whatever it assigns overwrites the
        /// caller's variables.
        /// </summary>
        public virtual void PreChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown) { failedIdsNotEnoughLicenses = default(IdCollection); failedIdsUnknown = default(IdCollection); }

        /// <summary>
        /// The two failure collections are ref here rather than out: an override may read what it
        /// receives and may assign new collections, and such an assignment replaces the caller's
        /// references. Leaving them untouched, as the base does, keeps the caller's values.
        /// </summary>
        public virtual void PostChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, ref IdCollection failedIdsNotEnoughLicenses, ref IdCollection failedIdsUnknown) { }

        /// <summary>
        /// Same out rule as the technician batch hook, but with three collections for
        /// not-enough-licenses, failed-to-lock and unknown failures. All three start as
        /// default(IdCollection) here, so an override that assigns only one must still assign the
        /// other two or it will not compile.
        /// </summary>
        public virtual void PreChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds) { failedIdsNotEnoughLicenses = default(IdCollection); failedToLockIds = default(IdCollection); failedUnknownIds = default(IdCollection); }

        /// <summary>
        /// acquireLockFirst arrives by value and cannot be changed; the three failure collections
        /// are ref, so an override that sets failedToLockIds to a new collection hands that new
        /// reference back to the caller.
        /// </summary>
        public virtual void PostChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, ref IdCollection failedIdsNotEnoughLicenses, ref IdCollection failedToLockIds, ref IdCollection failedUnknownIds) { }

        /// <summary>
        /// Takes only the TechnicianInfo being checked, with no session or credentials in its
        /// signature.
        /// </summary>
        public virtual void PreCheckAccessToTechnician(TechnicianInfo technicianInfo) { }

        public virtual void PostCheckAccessToTechnician(TechnicianInfo technicianInfo) { }

        /// <summary>
        /// First of a run of PreConvert and PostConvert overloads that differ only in the Info
        /// type. The call binds by the compile-time type of info, so overriding the LocationInfo
        /// version does nothing for a DepartmentInfo conversion. Core.BOM.Administration resolves
        /// through the enclosing BrariVan namespace to
        /// BrariVan.Core.BOM.Administration.LicenseTypeInfo.
        /// </summary>
        public virtual void PreConvert(DBSession session, Core.BOM.Administration.LicenseTypeInfo info) { }

        public virtual void PostConvert(DBSession session, Core.BOM.Administration.LicenseTypeInfo info) { }

        /// <summary>
        /// DepartmentInfo overload of the conversion hook; its Post partner follows directly, and
        /// it shares nothing with the other Convert overloads.
        /// </summary>
        public virtual void PreConvert(DBSession session, DepartmentInfo info) { }

        public virtual void PostConvert(DBSession session, DepartmentInfo info) { }

        public virtual void PreConvert(DBSession session, DepartmentNumberInfo info) { }

        public virtual void PostConvert(DBSession session, DepartmentNumberInfo info) { }

        public virtual void PreConvert(DBSession session, LocationInfo info) { }

        public virtual void PostConvert(DBSession session, LocationInfo info) { }

        public virtual void PreConvert(DBSession session, NetworkInfo info) { }

        public virtual void PostConvert(DBSession session, NetworkInfo info) { }

        public virtual void PreConvert(DBSession session, PolicyInfo info) { }

        public virtual void PostConvert(DBSession session, PolicyInfo info) { }

        public virtual void PreConvert(DBSession session, PriorityInfo info) { }

        public virtual void PostConvert(DBSession session, PriorityInfo info) { }

        /// <summary>
        /// TechnicianInfo and UserInfo conversions each have their own overload pair, so an
        /// observer tracking every conversion of either record overrides these four methods.
        /// </summary>
        public virtual void PreConvert(DBSession session, TechnicianInfo info) { }

        public virtual void PostConvert(DBSession session, TechnicianInfo info) { }

        public virtual void PreConvert(DBSession session, UserInfo info) { }

        public virtual void PostConvert(DBSession session, UserInfo info) { }

        /// <summary>
        /// The eight UserLookupNInfo overloads that follow are independent; an observer that wants
        /// every lookup conversion must override all sixteen Pre and Post methods.
        /// </summary>
        public virtual void PreConvert(DBSession session, UserLookup1Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup1Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup2Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup2Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup3Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup3Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup4Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup4Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup5Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup5Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup6Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup6Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup7Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup7Info info) { }

        public virtual void PreConvert(DBSession session, UserLookup8Info info) { }

        public virtual void PostConvert(DBSession session, UserLookup8Info info) { }

        /// <summary>
        /// Last Convert pair, for VendorInfo; like the rest, it is chosen only when the argument's
        /// static type is VendorInfo.
        /// </summary>
        public virtual void PreConvert(DBSession session, VendorInfo info) { }

        public virtual void PostConvert(DBSession session, VendorInfo info) { }

        /// <summary>
        /// Core.BOM.Common.GridView is written qualified and resolves through the enclosing
        /// namespace to BrariVan.Core.BOM.Common.GridView; the DeleteGridView hooks use the same
        /// qualified type.
        /// </summary>
        public virtual void PreCreateAndLoadGridView(DBSession session, Core.BOM.Common.GridView o) { }

        public virtual void PostCreateAndLoadGridView(DBSession session, Core.BOM.Common.GridView o) { }

        /// <summary>
        /// Start of the Create hooks. Each takes the session and the object being created; the
        /// object parameter is not ref, so an override cannot substitute a different instance for
        /// the caller.
        /// </summary>
        public virtual void PreCreateAnnouncement(DBSession session, Announcement o) { }

        public virtual void PostCreateAnnouncement(DBSession session, Announcement o) { }

        public virtual void PreCreateDepartment(DBSession session, Department o) { }

        public virtual void PostCreateDepartment(DBSession session, Department o) { }

        public virtual void PreCreateDepartmentNumber(DBSession session, DepartmentNumber o) { }

        public virtual void PostCreateDepartmentNumber(DBSession session, DepartmentNumber o) { }

        /// <summary>
        /// The attachment hooks take raw content and addressing values instead of a session: the
        /// byte array, a repository name, the integer Id and an attachment name. A null or empty
        /// fileContent reaches the override as given, since the base never inspects it.
        /// </summary>
        public virtual void PreCreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName) { }

        public virtual void PostCreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName) { }

        public virtual void PreCreateLocation(DBSession session, Location o) { }

        public virtual void PostCreateLocation(DBSession session, Location o) { }

        public virtual void PreCreateNetwork(DBSession session, Network o) { }

        public virtual void PostCreateNetwork(DBSession session, Network o) { }

        public virtual void PreCreatePolicy(DBSession session, Policy o) { }

        public virtual void PostCreatePolicy(DBSession session, Policy o) { }

        /// <summary>
        /// The user Create hooks name their parameter user; the Persist hooks for users later name
        /// the same type o.
        /// </summary>
        public virtual void PreCreateUser(DBSession session, User user) { }

        public virtual void PostCreateUser(DBSession session, User user) { }

        public virtual void PreCreateVendor(DBSession session, Vendor o) { }

        public virtual void PostCreateVendor(DBSession session, Vendor o) { }

        /// <summary>
        /// Start of the Delete hooks. They mirror the Create hooks for the same entities and add
        /// Priority, Technician and the eight user lookups, which have no Create hook in this
        /// class.
        /// </summary>
        public virtual void PreDeleteAnnouncement(DBSession session, Announcement o) { }

        public virtual void PostDeleteAnnouncement(DBSession session, Announcement o) { }

        public virtual void PreDeleteDepartment(DBSession session, Department o) { }

        public virtual void PostDeleteDepartment(DBSession session, Department o) { }

        public virtual void PreDeleteDepartmentNumber(DBSession session, DepartmentNumber o) { }

        public virtual void PostDeleteDepartmentNumber(DBSession session, DepartmentNumber o) { }

        /// <summary>
        /// Two delete-attachment pairs exist: this one names a single attachment, while
        /// DeleteFileAttachments below takes only the repository name and Id, so an observer of
        /// both kinds of removal overrides both pairs.
        /// </summary>
        public virtual void PreDeleteFileAttachment(string repositoryName, int Id, string attachmentName) { }

        public virtual void PostDeleteFileAttachment(string repositoryName, int Id, string attachmentName) { }

        public virtual void PreDeleteFileAttachments(string repositoryName, int Id) { }

        public virtual void PostDeleteFileAttachments(string repositoryName, int Id) { }

        public virtual void PreDeleteGridView(DBSession session, Core.BOM.Common.GridView o) { }

        public virtual void PostDeleteGridView(DBSession session, Core.BOM.Common.GridView o) { }

        public virtual void PreDeleteLocation(DBSession session, Location o) { }

        public virtual void PostDeleteLocation(DBSession session, Location o) { }

        public virtual void PreDeleteNetwork(DBSession session, Network o) { }

        public virtual void PostDeleteNetwork(DBSession session, Network o) { }

        public virtual void PreDeletePolicy(DBSession session, Policy o) { }

        public virtual void PostDeletePolicy(DBSession session, Policy o) { }

        public virtual void PreDeletePriority(DBSession session, Priority o) { }

        public virtual void PostDeletePriority(DBSession session, Priority o) { }

        /// <summary>
        /// Technician and User deletes name their parameter after the type instead of o; the shape
        /// is otherwise the same session-plus-object signature.
        /// </summary>
        public virtual void PreDeleteTechnician(DBSession session, Technician technician) { }

        public virtual void PostDeleteTechnician(DBSession session, Technician technician) { }

        public virtual void PreDeleteUser(DBSession session, User user) { }

        public virtual void PostDeleteUser(DBSession session, User user) { }

        /// <summary>
        /// UserLookup1 through UserLookup8 each get their own Delete pair of identical shape;
        /// nothing here links them, so each is overridden separately.
        /// </summary>
        public virtual void PreDeleteUserLookup1(DBSession session, UserLookup1 o) { }

        public virtual void PostDeleteUserLookup1(DBSession session, UserLookup1 o) { }

        public virtual void PreDeleteUserLookup2(DBSession session, UserLookup2 o) { }

        public virtual void PostDeleteUserLookup2(DBSession session, UserLookup2 o) { }

        public virtual void PreDeleteUserLookup3(DBSession session, UserLookup3 o) { }

        public virtual void PostDeleteUserLookup3(DBSession session, UserLookup3 o) { }

        public virtual void PreDeleteUserLookup4(DBSession session, UserLookup4 o) { }

        public virtual void PostDeleteUserLookup4(DBSession session, UserLookup4 o) { }

        public virtual void PreDeleteUserLookup5(DBSession session, UserLookup5 o) { }

        public virtual void PostDeleteUserLookup5(DBSession session, UserLookup5 o) { }

        public virtual void PreDeleteUserLookup6(DBSession session, UserLookup6 o) { }

        public virtual void PostDeleteUserLookup6(DBSession session, UserLookup6 o) { }

        public virtual void PreDeleteUserLookup7(DBSession session, UserLookup7 o) { }

        public virtual void PostDeleteUserLookup7(DBSession session, UserLookup7 o) { }

        public virtual void PreDeleteUserLookup8(DBSession session, UserLookup8 o) { }

        public virtual void PostDeleteUserLookup8(DBSession session, UserLookup8 o) { }

        public virtual void PreDeleteVendor(DBSession session, Vendor o) { }

        public virtual void PostDeleteVendor(DBSession session, Vendor o) { }

        /// <summary>
        /// The directory hooks take a DirectoryLocation and no session.
        /// </summary>
        public virtual void PreFetchDirectorySchema(DirectoryLocation directoryLocation) { }

        public virtual void PostFetchDirectorySchema(DirectoryLocation directoryLocation) { }

        /// <summary>
        /// ownerTypeId and ownerId are plain ints passed through as given; zero or negative values
        /// reach the override without any check in this class.
        /// </summary>
        public virtual void PreFindAttachments(DBSession session, int ownerTypeId, int ownerId) { }

        public virtual void PostFindAttachments(DBSession session, int ownerTypeId, int ownerId) { }

        /// <summary>
        /// Start of the Find hooks, which receive only the lookup key. Since every hook returns
        /// void and no Post hook gets a result parameter, none of them can see or change what a
        /// lookup found.
        /// </summary>
        public virtual void PreFindByDomainUser(DBSession session, string domainuser) { }

        public virtual void PostFindByDomainUser(DBSession session, string domainuser) { }

        /// <summary>
        /// FindBySID and FindTechniciansBySID further down are separate pairs, so overriding one
        /// does not observe the other.
        /// </summary>
        public virtual void PreFindBySID(DBSession session, string sid) { }

        public virtual void PostFindBySID(DBSession session, string sid) { }

        public virtual void PreFindDepartmentNumbersByNumber(DBSession session, string number) { }

        public virtual void PostFindDepartmentNumbersByNumber(DBSession session, string number) { }

        public virtual void PreFindDepartmentsByName(DBSession session, string name) { }

        public virtual void PostFindDepartmentsByName(DBSession session, string name) { }

        /// <summary>
        /// Takes a full DepartmentNumber business object, not the DepartmentNumberInfo used by the
        /// Can...Populate checks above.
        /// </summary>
        public virtual void PreFindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber) { }

        public virtual void PostFindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber) { }

        /// <summary>
        /// technicianId is int?, so null is a legal value that reaches the override; an override
        /// reading it should test HasValue first, because Value throws InvalidOperationException
        /// when it is null.
        /// </summary>
        public virtual void PreFindGridViews(DBSession session, string gridKey, string type, int? technicianId) { }

        public virtual void PostFindGridViews(DBSession session, string gridKey, string type, int? technicianId) { }

        /// <summary>
        /// The hardware tree view hooks name the session dbSession and take technicianId as a plain
        /// int, unlike the nullable one in FindGridViews.
        /// </summary>
        public virtual void PreFindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId) { }

        public virtual void PostFindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId) { }

        public virtual void PreFindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId) { }

        public virtual void PostFindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId) { }

        public virtual void PreFindLocationsByName(DBSession session, string locationName) { }

        public virtual void PostFindLocationsByName(DBSession session, string locationName) { }

        public virtual void PreFindNetworksByName(DBSession session, string networkName) { }

        public virtual void PostFindNetworksByName(DBSession session, string networkName) { }

        /// <summary>
        /// FindPoliciesByName and FindPolicyInfosByName are distinct pairs with the same argument,
        /// so a name lookup through either entry point needs its own override.
        /// </summary>
        public virtual void PreFindPoliciesByName(DBSession session, string name) { }

        public virtual void PostFindPoliciesByName(DBSession session, string name) { }

        public virtual void PreFindPolicyInfosByName(DBSession session, string name) { }

        public virtual void PostFindPolicyInfosByName(DBSession session, string name) { }

        public virtual void PreFindPrioritiesByName(DBSession session, string priorityName) { }

        public virtual void PostFindPrioritiesByName(DBSession session, string priorityName) { }

        /// <summary>
        /// gridViewName is a string and technicianId a non-nullable int; this pair is unrelated to
        /// FindGridViews despite the overlapping arguments.
        /// </summary>
        public virtual void PreFindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId) { }

        public virtual void PostFindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId) { }

        public virtual void PreFindTechnicianInfosByName(DBSession session, string name) { }

        public virtual void PostFindTechnicianInfosByName(DBSession session, string name) { }

        /// <summary>
        /// Technician lookups by domain user, login, name and SID each have their own pair;
        /// FindTechniciansWithEmail below takes only the session.
        /// </summary>
        public virtual void PreFindTechniciansByDomainUser(DBSession session, string domainuser) { }

        public virtual void PostFindTechniciansByDomainUser(DBSession session, string domainuser) { }

        public virtual void PreFindTechniciansByLogin(DBSession session, string login) { }

        public virtual void PostFindTechniciansByLogin(DBSession session, string login) { }

        public virtual void PreFindTechniciansByName(DBSession session, string name) { }

        public virtual void PostFindTechniciansByName(DBSession session, string name) { }

        public virtual void PreFindTechniciansBySID(DBSession session, string sid) { }

        public virtual void PostFindTechniciansBySID(DBSession session, string sid) { }

        /// <summary>
        /// Only a session and no filter, so an override has nothing beyond the session to inspect.
        /// </summary>
        public virtual void PreFindTechniciansWithEmail(DBSession session) { }

        public virtual void PostFindTechniciansWithEmail(DBSession session) { }

        /// <summary>
        /// The eight FindUserLookupNByName pairs take the name as udfName; each pair stands alone.
        /// </summary>
        public virtual void PreFindUserLookup1ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup1ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup2ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup2ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup3ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup3ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup4ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup4ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup5ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup5ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup6ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup6ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup7ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup7ByName(DBSession session, string udfName) { }

        public virtual void PreFindUserLookup8ByName(DBSession session, string udfName) { }

        public virtual void PostFindUserLookup8ByName(DBSession session, string udfName) { }

        public virtual void PreFindUsersByLogin(DBSession session, string login) { }

        public virtual void PostFindUsersByLogin(DBSession session, string login) { }

        public virtual void PreFindVendorsByName(DBSession session, string vendorName) { }

        public virtual void PostFindVendorsByName(DBSession session, string vendorName) { }

        /// <summary>
        /// Start of the GetAll hooks, most of which take only a session, so an override learns
        /// which collection is requested from which method it is in, not from its arguments.
        /// </summary>
        public virtual void PreGetAllAnnouncements(DBSession session) { }

        public virtual void PostGetAllAnnouncements(DBSession session) { }

        public virtual void PreGetAllDepartmentInfos(DBSession session) { }

        public virtual void PostGetAllDepartmentInfos(DBSession session) { }

        /// <summary>
        /// Overload taking SecurityCredentials instead of a DBSession. It is a separate virtual
        /// method from the session overload above, so an observer of all department-info listings
        /// overrides both pairs; the same split appears for location and technician infos.
        /// </summary>
        public virtual void PreGetAllDepartmentInfos(SecurityCredentials adminCredentials) { }

        public virtual void PostGetAllDepartmentInfos(SecurityCredentials adminCredentials) { }

        public virtual void PreGetAllDepartmentNumberInfos(DBSession session) { }

        public virtual void PostGetAllDepartmentNumberInfos(DBSession session) { }

        public virtual void PreGetAllDepartmentNumbers(DBSession session) { }

        public virtual void PostGetAllDepartmentNumbers(DBSession session) { }

        /// <summary>
        /// GetAllGuidedTaskLogsByTechnicianId and GetGuidedTaskLogsByTechnicianId further down
        /// share their argument list but are separate pairs.
        /// </summary>
        public virtual void PreGetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId) { }

        public virtual void PostGetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId) { }

        public virtual void PreGetAllLicenseTypeInfos(DBSession session) { }

        public virtual void PostGetAllLicenseTypeInfos(DBSession session) { }

        public virtual void PreGetAllLocationInfos(DBSession session) { }

        public virtual void PostGetAllLocationInfos(DBSession session) { }

        public virtual void PreGetAllLocationInfos(SecurityCredentials adminCredentials) { }

        public virtual void PostGetAllLocationInfos(SecurityCredentials adminCredentials) { }

        public virtual void PreGetAllLocations(DBSession session) { }

        public virtual void PostGetAllLocations(DBSession session) { }

        public virtual void PreGetAllLoggedInTechnicians(DBSession session) { }

        public virtual void PostGetAllLoggedInTechnicians(DBSession session) { }

        public virtual void PreGetAllNetworkInfos(DBSession session) { }

        public virtual void PostGetAllNetworkInfos(DBSession session) { }

        public virtual void PreGetAllPolicyInfos(DBSession session) { }

        public virtual void PostGetAllPolicyInfos(DBSession session) { }

        public virtual void PreGetAllPriorityInfos(DBSession session) { }

        public virtual void PostGetAllPriorityInfos(DBSession session) { }

        public virtual void PreGetAllPublicPolicies(DBSession session) { }

        public virtual void PostGetAllPublicPolicies(DBSession session) { }

        public virtual void PreGetAllPublicPolicyInfos(DBSession session) { }

        public virtual void PostGetAllPublicPolicyInfos(DBSession session) { }

        public virtual void PreGetAllSelfServiceAnnouncements(DBSession session) { }

        public virtual void PostGetAllSelfServiceAnnouncements(DBSession session) { }

        public virtual void PreGetAllTechnicianInfos(DBSession session) { }

        public virtual void PostGetAllTechnicianInfos(DBSession session) { }

        public virtual void PreGetAllTechnicianInfos(SecurityCredentials adminCredentials) { }

        public virtual void PostGetAllTechnicianInfos(SecurityCredentials adminCredentials) { }

        public virtual void PreGetAllTechnicians(DBSession session) { }

        public virtual void PostGetAllTechnicians(DBSession session) { }

        public virtual void PreGetAllUserLookup1Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup1Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup2Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup2Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup3Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup3Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup4Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup4Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup5Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup5Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup6Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup6Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup7Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup7Infos(DBSession session) { }

        public virtual void PreGetAllUserLookup8Infos(DBSession session) { }

        public virtual void PostGetAllUserLookup8Infos(DBSession session) { }

        public virtual void PreGetAllUsers(DBSession session) { }

        public virtual void PostGetAllUsers(DBSession session) { }

        public virtual void PreGetAllVendorInfos(DBSession session) { }

        public virtual void PostGetAllVendorInfos(DBSession session) { }

        /// <summary>
        /// The license count hooks take only a LicenseTypeValue and no session; the allocated,
        /// available and total count pairs are independent of each other.
        /// </summary>
        public virtual void PreGetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue) { }

        public virtual void PostGetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue) { }

        /// <summary>
        /// Start of the single-record Get hooks. The object id parameter accepts any boxed value,
        /// so a null id or one of an unexpected type reaches the override unchecked.
        /// </summary>
        public virtual void PreGetAnnouncement(DBSession session, object id) { }

        public virtual void PostGetAnnouncement(DBSession session, object id) { }

        public virtual void PreGetAssetCount(DBSession session, User user) { }

        public virtual void PostGetAssetCount(DBSession session, User user) { }

        public virtual void PreGetAvailableLicenseCount(LicenseTypeValue licenseTypeValue) { }

        public virtual void PostGetAvailableLicenseCount(LicenseTypeValue licenseTypeValue) { }

        public virtual void PreGetByDomainUser(DBSession session, string domainUser) { }

        public virtual void PostGetByDomainUser(DBSession session, string domainUser) { }

        /// <summary>
        /// The default grid view and hardware tree view hooks call their session dbSession; it is
        /// the same DBSession type as elsewhere.
        /// </summary>
        public virtual void PreGetDefaultGridView(DBSession dbSession, string gridKey) { }

        public virtual void PostGetDefaultGridView(DBSession dbSession, string gridKey) { }

        public virtual void PreGetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName) { }

        public virtual void PostGetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName) { }

        public virtual void PreGetDefaultPolicy(DBSession session) { }

        public virtual void PostGetDefaultPolicy(DBSession session) { }

        public virtual void PreGetDefaultPolicyInfo(DBSession session) { }

        public virtual void PostGetDefaultPolicyInfo(DBSession session) { }

        /// <summary>
        /// GetDepartment is overloaded on object and string. A call whose argument is a string,
        /// such as a department name held in a string variable, binds to the string overload below
        /// because string is more specific than object; an id typed as object binds here.
        /// Overriding one overload leaves the other empty.
        /// </summary>
        public virtual void PreGetDepartment(DBSession session, object id) { }

        public virtual void PostGetDepartment(DBSession session, object id) { }

        public virtual void PreGetDepartment(DBSession session, string departmentName) { }

        public virtual void PostGetDepartment(DBSession session, string departmentName) { }

        public virtual void PreGetDepartmentInfo(DBSession session, object id) { }

        public virtual void PostGetDepartmentInfo(DBSession session, object id) { }

        /// <summary>
        /// GetDepartmentNumber has three overloads: by DepartmentInfo, by object id and by string
        /// number. Each is virtual on its own, so an observer of every department-number lookup
        /// overrides six methods.
        /// </summary>
        public virtual void PreGetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo) { }

        public virtual void PostGetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo) { }

        public virtual void PreGetDepartmentNumber(DBSession session, object id) { }

        public virtual void PostGetDepartmentNumber(DBSession session, object id) { }

        public virtual void PreGetDepartmentNumber(DBSession session, string number) { }

        public virtual void PostGetDepartmentNumber(DBSession session, string number) { }

        public virtual void PreGetDepartmentNumberInfo(DBSession session, object id) { }

        public virtual void PostGetDepartmentNumberInfo(DBSession session, object id) { }

        /// <summary>
        /// Search result hooks receive the SearchHandler but no result parameter, so an override
        /// can look at the handler and nothing the search returned.
        /// </summary>
        public virtual void PreGetDepartmentSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PostGetDepartmentSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PreGetDepartments(DBSession session, DepartmentNumber departmentNumber) { }

        public virtual void PostGetDepartments(DBSession session, DepartmentNumber departmentNumber) { }

        /// <summary>
        /// Reading an attachment is addressed by repositoryName, Id and attachmentName, the same
        /// triple as DeleteFileAttachment, again with no session.
        /// </summary>
        public virtual void PreGetFileAttachment(string repositoryName, int Id, string attachmentName) { }

        public virtual void PostGetFileAttachment(string repositoryName, int Id, string attachmentName) { }

        public virtual void PreGetGuidedTaskLog(DBSession session, object id) { }

        public virtual void PostGetGuidedTaskLog(DBSession session, object id) { }

        public virtual void PreGetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId) { }

        public virtual void PostGetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId) { }

        /// <summary>
        /// Location, network, policy and vendor lookups follow the same object-id and string-name
        /// overload split as GetDepartment, with the same binding rule for a string argument.
        /// </summary>
        public virtual void PreGetLocation(DBSession session, object id) { }

        public virtual void PostGetLocation(DBSession session, object id) { }

        public virtual void PreGetLocation(DBSession session, string name) { }

        public virtual void PostGetLocation(DBSession session, string name) { }

        public virtual void PreGetLocationInfo(DBSession session, object id) { }

        public virtual void PostGetLocationInfo(DBSession session, object id) { }

        public virtual void PreGetLocationSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PostGetLocationSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PreGetNetwork(DBSession session, object id) { }

        public virtual void PostGetNetwork(DBSession session, object id) { }

        public virtual void PreGetNetwork(DBSession session, string name) { }

        public virtual void PostGetNetwork(DBSession session, string name) { }

        public virtual void PreGetNetworkInfo(DBSession session, object id) { }

        public virtual void PostGetNetworkInfo(DBSession session, object id) { }

        /// <summary>
        /// lastCheckDate is a DateTime value, so it can never be null; DateTime.MinValue or any
        /// other value arrives unchanged, since the base does no checks.
        /// </summary>
        public virtual void PreGetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate) { }

        public virtual void PostGetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate) { }

        public virtual void PreGetPolicy(DBSession session, object id) { }

        public virtual void PostGetPolicy(DBSession session, object id) { }

        public virtual void PreGetPolicy(DBSession session, string name) { }

        public virtual void PostGetPolicy(DBSession session, string name) { }

        public virtual void PreGetPolicyInfo(DBSession session, object id) { }

        public virtual void PostGetPolicyInfo(DBSession session, object id) { }

        public virtual void PreGetPolicyInfo(DBSession session, string name) { }

        public virtual void PostGetPolicyInfo(DBSession session, string name) { }

        /// <summary>
        /// The widest read hook: four strings for configuration file, module section, template
        /// section and stylesheet, plus an int recordId. A null or empty string in any of them
        /// reaches the override as is.
        /// </summary>
        public virtual void PreGetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId) { }

        public virtual void PostGetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId) { }

        public virtual void PreGetPriority(DBSession session, object id) { }

        public virtual void PostGetPriority(DBSession session, object id) { }

        public virtual void PreGetPriorityInfo(DBSession session, object id) { }

        public virtual void PostGetPriorityInfo(DBSession session, object id) { }

        /// <summary>
        /// The system log message hook has the same object-id shape as the other Get hooks.
        /// </summary>
        public virtual void PreGetSystemLogMessage(DBSession session, object id) { }

        public virtual void PostGetSystemLogMessage(DBSession session, object id) { }

        public virtual void PreGetTechnician(DBSession session, object id) { }

        public virtual void PostGetTechnician(DBSession session, object id) { }

        /// <summary>
        /// Single technician lookups by domain user, login, name and SID each have a pair, and the
        /// login lookup has a further Info variant, GetTechnicianInfoByLogin, below.
        /// </summary>
        public virtual void PreGetTechnicianByDomainUser(DBSession session, string domainUser) { }

        public virtual void PostGetTechnicianByDomainUser(DBSession session, string domainUser) { }

        public virtual void PreGetTechnicianByLogin(DBSession session, string login) { }

        public virtual void PostGetTechnicianByLogin(DBSession session, string login) { }

        public virtual void PreGetTechnicianByName(DBSession session, string name) { }

        public virtual void PostGetTechnicianByName(DBSession session, string name) { }

        public virtual void PreGetTechnicianBySID(DBSession session, string sid) { }

        public virtual void PostGetTechnicianBySID(DBSession session, string sid) { }

        public virtual void PreGetTechnicianInfo(DBSession session, object id) { }

        public virtual void PostGetTechnicianInfo(DBSession session, object id) { }

        public virtual void PreGetTechnicianInfoByLogin(DBSession session, string login) { }

        public virtual void PostGetTechnicianInfoByLogin(DBSession session, string login) { }

        /// <summary>
        /// GetTechnicianSearchResults has one overload with only a SearchHandler and one that adds
        /// SecurityCredentials; neither takes a session, and an override of one does not see calls
        /// bound to the other.
        /// </summary>
        public virtual void PreGetTechnicianSearchResults(SearchHandler searchHandler) { }

        public virtual void PostGetTechnicianSearchResults(SearchHandler searchHandler) { }

        public virtual void PreGetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler) { }

        public virtual void PostGetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler) { }

        public virtual void PreGetTechnicians(DBSession session, DepartmentInfo department) { }

        public virtual void PostGetTechnicians(DBSession session, DepartmentInfo department) { }

        /// <summary>
        /// Completes the allocated, available and total license count hooks; all three take just
        /// the license type.
        /// </summary>
        public virtual void PreGetTotalLicenseCount(LicenseTypeValue licenseTypeValue) { }

        public virtual void PostGetTotalLicenseCount(LicenseTypeValue licenseTypeValue) { }

        public virtual void PreGetUser(DBSession session, object id) { }

        public virtual void PostGetUser(DBSession session, object id) { }

        /// <summary>
        /// Overload of GetUser adding obtainLock. Calls with two arguments bind to the previous
        /// pair and calls with three to this one, so an observer of every user read overrides both
        /// pairs.
        /// </summary>
        public virtual void PreGetUser(DBSession session, object id, bool obtainLock) { }

        public virtual void PostGetUser(DBSession session, object id, bool obtainLock) { }

        public virtual void PreGetUserByFullName(DBSession session, string fullName) { }

        public virtual void PostGetUserByFullName(DBSession session, string fullName) { }

        public virtual void PreGetUserByLogin(DBSession session, string login) { }

        public virtual void PostGetUserByLogin(DBSession session, string login) { }

        public virtual void PreGetUserBySID(DBSession session, string sid) { }

        public virtual void PostGetUserBySID(DBSession session, string sid) { }

        public virtual void PreGetUserInfo(DBSession session, object id) { }

        public virtual void PostGetUserInfo(DBSession session, object id) { }

        /// <summary>
        /// For each lookup N from 1 to 8 there is a business-object Get pair followed by an Info
        /// Get pair, both keyed by object id, giving 32 methods in this run.
        /// </summary>
        public virtual void PreGetUserLookup1(DBSession session, object id) { }

        public virtual void PostGetUserLookup1(DBSession session, object id) { }

        public virtual void PreGetUserLookup1Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup1Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup2(DBSession session, object id) { }

        public virtual void PostGetUserLookup2(DBSession session, object id) { }

        public virtual void PreGetUserLookup2Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup2Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup3(DBSession session, object id) { }

        public virtual void PostGetUserLookup3(DBSession session, object id) { }

        public virtual void PreGetUserLookup3Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup3Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup4(DBSession session, object id) { }

        public virtual void PostGetUserLookup4(DBSession session, object id) { }

        public virtual void PreGetUserLookup4Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup4Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup5(DBSession session, object id) { }

        public virtual void PostGetUserLookup5(DBSession session, object id) { }

        public virtual void PreGetUserLookup5Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup5Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup6(DBSession session, object id) { }

        public virtual void PostGetUserLookup6(DBSession session, object id) { }

        public virtual void PreGetUserLookup6Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup6Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup7(DBSession session, object id) { }

        public virtual void PostGetUserLookup7(DBSession session, object id) { }

        public virtual void PreGetUserLookup7Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup7Info(DBSession session, object id) { }

        public virtual void PreGetUserLookup8(DBSession session, object id) { }

        public virtual void PostGetUserLookup8(DBSession session, object id) { }

        public virtual void PreGetUserLookup8Info(DBSession session, object id) { }

        public virtual void PostGetUserLookup8Info(DBSession session, object id) { }

        /// <summary>
        /// The second GetUserSearchResults overload adds filteredOutIds; that collection is not
        /// passed by ref, so an override cannot replace the caller's reference, and the two
        /// overloads are observed separately.
        /// </summary>
        public virtual void PreGetUserSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PostGetUserSearchResults(DBSession session, SearchHandler searchHandler) { }

        public virtual void PreGetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds) { }

        public virtual void PostGetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds) { }

        /// <summary>
        /// Unlike the other user Get hooks, this one takes an int id rather than object, so a null
        /// id cannot occur.
        /// </summary>
        public virtual void PreGetUserWithInvoiceInfo(DBSession session, int id) { }

        public virtual void PostGetUserWithInvoiceInfo(DBSession session, int id) { }

        public virtual void PreGetUsers(DBSession session, DepartmentInfo department) { }

        public virtual void PostGetUsers(DBSession session, DepartmentInfo department) { }

        public virtual void PreGetVendor(DBSession session, object id) { }

        public virtual void PostGetVendor(DBSession session, object id) { }

        public virtual void PreGetVendor(DBSession session, string name) { }

        public virtual void PostGetVendor(DBSession session, string name) { }

        public virtual void PreGetVendorInfo(DBSession session, object id) { }

        public virtual void PostGetVendorInfo(DBSession session, object id) { }

        /// <summary>
        /// Directory import takes one flag and nothing else; the base ignores it.
        /// </summary>
        public virtual void PreImportDirectoryData(bool isRequestedMonitoringCycle) { }

        public virtual void PostImportDirectoryData(bool isRequestedMonitoringCycle) { }

        /// <summary>
        /// The duplicate checks take a name or login plus the id of a record, with no session; both
        /// values pass through unchecked, so an empty name or an id of zero reaches the override.
        /// </summary>
        public virtual void PreIsDuplicateDepartment(string name, int departmentId) { }

        public virtual void PostIsDuplicateDepartment(string name, int departmentId) { }

        public virtual void PreIsDuplicateLocation(string name, int locationId) { }

        public virtual void PostIsDuplicateLocation(string name, int locationId) { }

        public virtual void PreIsDuplicateTechnicianLogin(string login, int technicianId) { }

        public virtual void PostIsDuplicateTechnicianLogin(string login, int technicianId) { }

        public virtual void PreIsDuplicateTechnicianName(string name, int technicianId) { }

        public virtual void PostIsDuplicateTechnicianName(string name, int technicianId) { }

        /// <summary>
        /// The only pair with no parameters, so an override can act only on state it already holds.
        /// </summary>
        public virtual void PreIsSelfServiceAutoCreateAllowed() { }

        public virtual void PostIsSelfServiceAutoCreateAllowed() { }

        /// <summary>
        /// License availability, the logged-in check and SetLicenseType further down all take a
        /// Technician business object plus the session.
        /// </summary>
        public virtual void PreIsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        public virtual void PostIsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        public virtual void PreIsTechnicianLoggedIn(DBSession session, Technician technician) { }

        public virtual void PostIsTechnicianLoggedIn(DBSession session, Technician technician) { }

        /// <summary>
        /// Takes loginId alone, with no session.
        /// </summary>
        public virtual void PreIsUserLoginIdAvailable(string loginId) { }

        public virtual void PostIsUserLoginIdAvailable(string loginId) { }

        /// <summary>
        /// LockUserById takes a lockIdentifier string alongside the id; the unlock hooks further
        /// down take no identifier, only the User or its int id.
        /// </summary>
        public virtual void PreLockUserById(DBSession session, int id, string lockIdentifier) { }

        public virtual void PostLockUserById(DBSession session, int id, string lockIdentifier) { }

        /// <summary>
        /// Start of the Persist hooks. The Announcement type is written qualified here and resolves
        /// through the enclosing namespace to BrariVan.Core.BOM.Administration.Announcement.
        /// </summary>
        public virtual void PrePersistAnnouncement(DBSession session, Core.BOM.Administration.Announcement o) { }

        public virtual void PostPersistAnnouncement(DBSession session, Core.BOM.Administration.Announcement o) { }

        public virtual void PrePersistDepartment(DBSession session, Department o) { }

        public virtual void PostPersistDepartment(DBSession session, Department o) { }

        public virtual void PrePersistDepartmentNumber(DBSession session, DepartmentNumber o) { }

        public virtual void PostPersistDepartmentNumber(DBSession session, DepartmentNumber o) { }

        /// <summary>
        /// GuidedTaskLog is persisted through this pair; the class has Get and GetAll hooks for it
        /// but no Create or Delete.
        /// </summary>
        public virtual void PrePersistGuidedTaskLog(DBSession session, GuidedTaskLog o) { }

        public virtual void PostPersistGuidedTaskLog(DBSession session, GuidedTaskLog o) { }

        public virtual void PrePersistLocation(DBSession session, Location o) { }

        public virtual void PostPersistLocation(DBSession session, Location o) { }

        public virtual void PrePersistNetwork(DBSession session, Network o) { }

        public virtual void PostPersistNetwork(DBSession session, Network o) { }

        public virtual void PrePersistPolicy(DBSession session, Policy o) { }

        public virtual void PostPersistPolicy(DBSession session, Policy o) { }

        public virtual void PrePersistPriority(DBSession session, Priority o) { }

        public virtual void PostPersistPriority(DBSession session, Priority o) { }

        /// <summary>
        /// PersistTechnician is the only Persist pair with an extra argument, the LicenseTypeValue,
        /// which arrives by value and cannot be changed for the caller.
        /// </summary>
        public virtual void PrePersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        public virtual void PostPersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        /// <summary>
        /// The user Persist hooks name the parameter o, unlike CreateUser and DeleteUser, which
        /// name it user.
        /// </summary>
        public virtual void PrePersistUser(DBSession session, User o) { }

        public virtual void PostPersistUser(DBSession session, User o) { }

        /// <summary>
        /// Persist pairs for lookups 1 to 8 repeat the same shape; each is overridden
        /// independently.
        /// </summary>
        public virtual void PrePersistUserLookup1(DBSession session, UserLookup1 o) { }

        public virtual void PostPersistUserLookup1(DBSession session, UserLookup1 o) { }

        public virtual void PrePersistUserLookup2(DBSession session, UserLookup2 o) { }

        public virtual void PostPersistUserLookup2(DBSession session, UserLookup2 o) { }

        public virtual void PrePersistUserLookup3(DBSession session, UserLookup3 o) { }

        public virtual void PostPersistUserLookup3(DBSession session, UserLookup3 o) { }

        public virtual void PrePersistUserLookup4(DBSession session, UserLookup4 o) { }

        public virtual void PostPersistUserLookup4(DBSession session, UserLookup4 o) { }

        public virtual void PrePersistUserLookup5(DBSession session, UserLookup5 o) { }

        public virtual void PostPersistUserLookup5(DBSession session, UserLookup5 o) { }

        public virtual void PrePersistUserLookup6(DBSession session, UserLookup6 o) { }

        public virtual void PostPersistUserLookup6(DBSession session, UserLookup6 o) { }

        public virtual void PrePersistUserLookup7(DBSession session, UserLookup7 o) { }

        public virtual void PostPersistUserLookup7(DBSession session, UserLookup7 o) { }

        public virtual void PrePersistUserLookup8(DBSession session, UserLookup8 o) { }

        public virtual void PostPersistUserLookup8(DBSession session, UserLookup8 o) { }

        public virtual void PrePersistVendor(DBSession session, Vendor o) { }

        public virtual void PostPersistVendor(DBSession session, Vendor o) { }

        /// <summary>
        /// Takes SecurityCredentials and the int id of the technician whose progress is reset, with
        /// no session.
        /// </summary>
        public virtual void PreResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset) { }

        public virtual void PostResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset) { }

        /// <summary>
        /// Free-text search hooks receive searchTerms as a single string; empty or null terms pass
        /// through unchanged.
        /// </summary>
        public virtual void PreSearchDepartments(DBSession session, string searchTerms) { }

        public virtual void PostSearchDepartments(DBSession session, string searchTerms) { }

        /// <summary>
        /// SearchForDirectoryObjects shares the DirectoryLocation argument type with
        /// FetchDirectorySchema above but is a separate pair.
        /// </summary>
        public virtual void PreSearchForDirectoryObjects(DirectoryLocation location) { }

        public virtual void PostSearchForDirectoryObjects(DirectoryLocation location) { }

        public virtual void PreSearchLocations(DBSession session, string searchTerms) { }

        public virtual void PostSearchLocations(DBSession session, string searchTerms) { }

        public virtual void PreSearchTechnicians(DBSession session, string searchTerms) { }

        public virtual void PostSearchTechnicians(DBSession session, string searchTerms) { }

        public virtual void PreSearchUsers(DBSession session, string searchTerms) { }

        public virtual void PostSearchUsers(DBSession session, string searchTerms) { }

        /// <summary>
        /// SetLicenseType has the same argument list as IsTechnicianLicenseAvailable, so an
        /// observer tells them apart only by which override runs.
        /// </summary>
        public virtual void PreSetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        public virtual void PostSetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue) { }

        /// <summary>
        /// The TryGet hooks carry their string result as out in Pre and ref in Post. The base
        /// assigns default(string), which is null, to satisfy the out rule; an override must assign
        /// it too, and that value overwrites the caller's variable.
        /// </summary>
        public virtual void PreTryGetDomainUserBySid(string sid, out string domainUser) { domainUser = default(string); }

        /// <summary>
        /// domainUser is ref here, so an override can read the value it receives and assign another
        /// string, which the caller then sees; the base leaves it unchanged.
        /// </summary>
        public virtual void PostTryGetDomainUserBySid(string sid, ref string domainUser) { }

        /// <summary>
        /// Same out-then-ref shape as the previous pair, for the technician domain user.
        /// </summary>
        public virtual void PreTryGetTechnicianDomainUserBySid(string sid, out string domainUser) { domainUser = default(string); }

        public virtual void PostTryGetTechnicianDomainUserBySid(string sid, ref string domainUser) { }

        /// <summary>
        /// Here the result is named login rather than domainUser; the out and ref handling is the
        /// same.
        /// </summary>
        public virtual void PreTryGetTechnicianLoginBySid(string sid, out string login) { login = default(string); }

        public virtual void PostTryGetTechnicianLoginBySid(string sid, ref string login) { }

        /// <summary>
        /// Unlock takes the User as lockableObject, not by ref; the following pair unlocks by int
        /// id.
        /// </summary>
        public virtual void PreUnlockUser(DBSession session, User lockableObject) { }

        public virtual void PostUnlockUser(DBSession session, User lockableObject) { }

        public virtual void PreUnlockUserById(DBSession session, int id) { }

        public virtual void PostUnlockUserById(DBSession session, int id) { }

        /// <summary>
        /// Start of the Update hooks, covering department, department number, location, network,
        /// policy and vendor; this class has no Update hooks for users, technicians, priorities or
        /// lookups.
        /// </summary>
        public virtual void PreUpdateDepartment(DBSession session, Department o) { }

        public virtual void PostUpdateDepartment(DBSession session, Department o) { }

        public virtual void PreUpdateDepartmentNumber(DBSession session, DepartmentNumber o) { }

        public virtual void PostUpdateDepartmentNumber(DBSession session, DepartmentNumber o) { }

        public virtual void PreUpdateLocation(DBSession session, Location o) { }

        public virtual void PostUpdateLocation(DBSession session, Location o) { }

        public virtual void PreUpdateNetwork(DBSession session, Network o) { }

        public virtual void PostUpdateNetwork(DBSession session, Network o) { }

        public virtual void PreUpdatePolicy(DBSession session, Policy o) { }

        public virtual void PostUpdatePolicy(DBSession session, Policy o) { }

        /// <summary>
        /// Last pair in the class; like all the others its base body is empty, so vendor updates
        /// are observed only if a derived observer overrides it.
        /// </summary>
        public virtual void PreUpdateVendor(DBSession session, Vendor o) { }

        public virtual void PostUpdateVendor(DBSession session, Vendor o) { }
    }
}
