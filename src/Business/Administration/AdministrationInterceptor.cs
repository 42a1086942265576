// Generated from the public overrides of AdministrationLocal: each business call forwarded to the secure delegator.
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
    /// Sits between the component and its secure delegator: every call goes on to the delegator with the
    /// credentials the component was started with. A deployment may derive its own interceptor and name it in
    /// config/Administration.xml.
    /// </summary>
    public class AdministrationInterceptor : Administration
    {
        /// <summary>
        /// Forwards every administration operation to an IAdministrationSecureDelegator, always
        /// adding the stored SecurityCredentials as the first argument. A caller invokes an
        /// override here and the matching delegator method runs. Its return value, its out values
        /// and any exception come back unchanged, because no method here checks, catches or
        /// transforms anything. Two fields are shared by all calls. SecureDelegator must be
        /// assigned before any business or lifecycle call. OnInit must run before business calls,
        /// so that _credentials holds the component's identity instead of its default null. Only
        /// OnInit ever writes _credentials.
        /// </summary>
        private SecurityCredentials _credentials;
        /// <summary>
        /// Every method except OnInit and the property accessors dereferences this field. If it is
        /// null, the first such call throws a NullReferenceException. Only the SecureDelegator
        /// setter assigns it.
        /// </summary>
        private IAdministrationSecureDelegator _secureDelegator;
        /// <summary>
        /// Kept only to satisfy the base class contract. No method in this class reads it or hands
        /// it to the delegator.
        /// </summary>
        private AbstractAdministrationObserver _observer;
        /// <summary>
        /// Stored exactly as given. It is never validated and never passed to the delegator.
        /// </summary>
        private string _host;
        /// <summary>
        /// Any int is accepted, including zero and negative values, because this class applies no
        /// range check.
        /// </summary>
        private int _port;

        /// <summary>
        /// Injection point for the object that does the real work. Assigning a new value redirects
        /// all later calls at once, while _credentials keeps the value from the earlier OnInit.
        /// </summary>
        public IAdministrationSecureDelegator SecureDelegator
        {
            get { return _secureDelegator; }
            set { _secureDelegator = value; }
        }

        /// <summary>
        /// A plain get and set over _observer. Setting it has no side effect and notifies nothing
        /// here.
        /// </summary>
        public override AbstractAdministrationObserver Observer
        {
            get { return _observer; }
            set { _observer = value; }
        }

        /// <summary>
        /// The value read back is the last one set, or null if the setter was never called.
        /// </summary>
        public override string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Returns zero until the setter is called, because that is the default value of the int
        /// field.
        /// </summary>
        public override int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// One of the few calls that passes no credentials. It therefore works before OnInit as
        /// long as the delegator has been set.
        /// </summary>
        public override InstanceInformation GetInstanceInformation()
        {
            return _secureDelegator.GetInstanceInformation();
        }

        /// <summary>
        /// Only the delegator is disposed. Both fields keep their references, so a later call still
        /// goes to the disposed delegator instead of failing here.
        /// </summary>
        public override void Dispose()
        {
            _secureDelegator.Dispose();
        }

        /// <summary>
        /// The only place that writes _credentials. initData must be a SecurityCredentials or null.
        /// Any other type makes the cast throw InvalidCastException, and the field keeps its old
        /// value. A null is accepted and stored, so every later call passes null credentials.
        /// Unlike the other lifecycle hooks, this one is not forwarded, so the delegator never sees
        /// this init data.
        /// </summary>
        public override void OnInit(object initData)
        {
            _credentials = (SecurityCredentials)initData;
        }

        /// <summary>
        /// The raw initData is forwarded with no credentials in front of it. _credentials is not
        /// refreshed, so business calls keep using the identity from OnInit even if initData holds
        /// something else.
        /// </summary>
        public override void OnReinit(object initData)
        {
            _secureDelegator.OnReinit(initData);
        }

        /// <summary>
        /// Relayed with no arguments added. The interceptor records no registration state of its
        /// own.
        /// </summary>
        public override void OnRegister()
        {
            _secureDelegator.OnRegister();
        }

        /// <summary>
        /// Separate from Dispose above. Calling one here does not trigger the other on the
        /// delegator.
        /// </summary>
        public override void OnDispose()
        {
            _secureDelegator.OnDispose();
        }

        /// <summary>
        /// After release, both fields stay assigned, so later calls still reach the same delegator
        /// with the same credentials.
        /// </summary>
        public override void OnRelease()
        {
            _secureDelegator.OnRelease();
        }

        /// <summary>
        /// The session, user and flag go through in the caller's order, after the stored
        /// credentials. With no return value, success shows only as the absence of an exception
        /// from the delegator.
        /// </summary>
        public override void AllocateSelfServiceLicense(DBSession session, User user, bool selfServiceAuthorized)
        {
            _secureDelegator.AllocateSelfServiceLicense(_credentials, session, user, selfServiceAuthorized);
        }

        /// <summary>
        /// No DBSession is passed on this path, so any database context comes from the delegator
        /// itself.
        /// </summary>
        public override void AutoCreateSelfServiceUser(User user)
        {
            _secureDelegator.AutoCreateSelfServiceUser(_credentials, user);
        }

        /// <summary>
        /// The boolean is the delegator's answer, returned as is. Null department arguments are
        /// forwarded unchecked.
        /// </summary>
        public override bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
        {
            return _secureDelegator.CanDepartmentNumberPopulateDepartment(_credentials, department, departmentNumber);
        }

        /// <summary>
        /// The mirror of the check above with the argument roles swapped. The argument order is
        /// kept exactly as the caller gave it.
        /// </summary>
        public override bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
        {
            return _secureDelegator.CanDepartmentPopulateDepartmentNumber(_credentials, currentDepartment, currentDepartmentNumber);
        }

        /// <summary>
        /// Both out collections are filled by the delegator call. If that call throws, the
        /// exception propagates and the caller receives neither collection.
        /// </summary>
        public override void ChangeTechnicianLicenseTypeInBatch(DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
        {
            _secureDelegator.ChangeTechnicianLicenseTypeInBatch(_credentials, session, technicianIds, newLicenseTypeValue, out failedIdsNotEnoughLicenses, out failedIdsUnknown);
        }

        /// <summary>
        /// The acquireLockFirst flag and all three out collections pass straight through. The
        /// delegator alone decides which list a failing id goes into.
        /// </summary>
        public override void ChangeUserSelfServiceLicenseInBatch(DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
        {
            _secureDelegator.ChangeUserSelfServiceLicenseInBatch(_credentials, session, userIds, newSelfServiceState, acquireLockFirst, out failedIdsNotEnoughLicenses, out failedToLockIds, out failedUnknownIds);
        }

        /// <summary>
        /// The delegator receives both the stored credentials and technicianInfo, so the answer can
        /// depend on the identity this component was initialised with as well as on the technician.
        /// </summary>
        public override bool CheckAccessToTechnician(TechnicianInfo technicianInfo)
        {
            return _secureDelegator.CheckAccessToTechnician(_credentials, technicianInfo);
        }

        /// <summary>
        /// Each Convert overload is chosen at compile time by the static type of info, and it calls
        /// the delegator overload that takes the same type. LicenseType is written with its
        /// namespace so that it resolves to the Administration type even though several namespaces
        /// are imported.
        /// </summary>
        public override Core.BOM.Administration.LicenseType Convert(DBSession session, Core.BOM.Administration.LicenseTypeInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The Department returned is the delegator's object, not a copy made here. A null info is
        /// forwarded unchecked.
        /// </summary>
        public override Department Convert(DBSession session, DepartmentInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// A DepartmentNumberInfo maps only to this overload, never to the Department conversion
        /// above it.
        /// </summary>
        public override DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The session is forwarded unchanged, so the conversion runs on the caller's database
        /// session.
        /// </summary>
        public override Location Convert(DBSession session, LocationInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The result is returned as is. If the delegator returns null, the caller gets null.
        /// </summary>
        public override Network Convert(DBSession session, NetworkInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Because overloads are chosen at compile time, an info held in a variable of a less
        /// specific type would not select this method.
        /// </summary>
        public override Policy Convert(DBSession session, PolicyInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Passes the stored credentials first, then the session and the PriorityInfo, in that
        /// order.
        /// </summary>
        public override Priority Convert(DBSession session, PriorityInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The Technician returned belongs to the delegator. This class neither caches it nor
        /// checks it.
        /// </summary>
        public override Technician Convert(DBSession session, TechnicianInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// A UserInfo is converted by the delegator with the stored identity in front of the
        /// arguments.
        /// </summary>
        public override User Convert(DBSession session, UserInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The numbered lookup types never cross: a UserLookup1Info selects only the UserLookup1
        /// conversion.
        /// </summary>
        public override UserLookup1 Convert(DBSession session, UserLookup1Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The same forwarding as lookup 1, with lookup 2 types in both the argument and the
        /// result.
        /// </summary>
        public override UserLookup2 Convert(DBSession session, UserLookup2Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Lookup 3 is paired with its own Info type, so overload resolution keeps it apart from
        /// the others.
        /// </summary>
        public override UserLookup3 Convert(DBSession session, UserLookup3Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The result type matches the numbered Info type passed in, which here is 4.
        /// </summary>
        public override UserLookup4 Convert(DBSession session, UserLookup4Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Forwards to the delegator overload whose parameter type is UserLookup5Info.
        /// </summary>
        public override UserLookup5 Convert(DBSession session, UserLookup5Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Forwards to the delegator overload whose parameter type is UserLookup6Info.
        /// </summary>
        public override UserLookup6 Convert(DBSession session, UserLookup6Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Forwards to the delegator overload whose parameter type is UserLookup7Info.
        /// </summary>
        public override UserLookup7 Convert(DBSession session, UserLookup7Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The last numbered lookup. The Info type and the result both carry the number 8.
        /// </summary>
        public override UserLookup8 Convert(DBSession session, UserLookup8Info info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// The Vendor conversion, forwarded with the caller's session.
        /// </summary>
        public override Vendor Convert(DBSession session, VendorInfo info)
        {
            return _secureDelegator.Convert(_credentials, session, info);
        }

        /// <summary>
        /// Unlike the Create methods below, which return object, this one returns a typed GridView.
        /// Whatever comes back, whether the same instance or a new one, is handed to the caller.
        /// </summary>
        public override Core.BOM.Common.GridView CreateAndLoadGridView(DBSession session, Core.BOM.Common.GridView o)
        {
            return _secureDelegator.CreateAndLoadGridView(_credentials, session, o);
        }

        /// <summary>
        /// The result is typed object, so the caller needs to know the delegator's actual return
        /// type before casting it.
        /// </summary>
        public override object CreateAnnouncement(DBSession session, Announcement o)
        {
            return _secureDelegator.CreateAnnouncement(_credentials, session, o);
        }

        /// <summary>
        /// The department object o is passed by reference. The caller's instance is the one the
        /// delegator receives.
        /// </summary>
        public override object CreateDepartment(DBSession session, Department o)
        {
            return _secureDelegator.CreateDepartment(_credentials, session, o);
        }

        /// <summary>
        /// Returns object like the other Create calls. This class gives no meaning to the value.
        /// </summary>
        public override object CreateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            return _secureDelegator.CreateDepartmentNumber(_credentials, session, o);
        }

        /// <summary>
        /// Attachment calls take no DBSession: the repository name, Id and attachment name are the
        /// whole address. The fileContent array reference is handed on without being copied here.
        /// </summary>
        public override void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName)
        {
            _secureDelegator.CreateFileAttachment(_credentials, fileContent, repositoryName, Id, attachmentName);
        }

        /// <summary>
        /// The Location is created on the caller's session, under the stored credentials.
        /// </summary>
        public override object CreateLocation(DBSession session, Location o)
        {
            return _secureDelegator.CreateLocation(_credentials, session, o);
        }

        /// <summary>
        /// Returns the delegator's object result unchanged.
        /// </summary>
        public override object CreateNetwork(DBSession session, Network o)
        {
            return _secureDelegator.CreateNetwork(_credentials, session, o);
        }

        /// <summary>
        /// Forwarded in the same shape as the other Create methods: credentials, session, object.
        /// </summary>
        public override object CreatePolicy(DBSession session, Policy o)
        {
            return _secureDelegator.CreatePolicy(_credentials, session, o);
        }

        /// <summary>
        /// Unlike the other Create methods, this one returns nothing, so no result value comes back
        /// through the return.
        /// </summary>
        public override void CreateUser(DBSession session, User user)
        {
            _secureDelegator.CreateUser(_credentials, session, user);
        }

        /// <summary>
        /// The last Create method. Its object result is returned as is.
        /// </summary>
        public override object CreateVendor(DBSession session, Vendor o)
        {
            return _secureDelegator.CreateVendor(_credentials, session, o);
        }

        /// <summary>
        /// A void call, so failure shows only as an exception from the delegator.
        /// </summary>
        public override void DeleteAnnouncement(DBSession session, Announcement o)
        {
            _secureDelegator.DeleteAnnouncement(_credentials, session, o);
        }

        /// <summary>
        /// The Department instance o is forwarded. The interceptor does not look up or verify it
        /// first.
        /// </summary>
        public override void DeleteDepartment(DBSession session, Department o)
        {
            _secureDelegator.DeleteDepartment(_credentials, session, o);
        }

        /// <summary>
        /// Removes through the delegator using the caller's session.
        /// </summary>
        public override void DeleteDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            _secureDelegator.DeleteDepartmentNumber(_credentials, session, o);
        }

        /// <summary>
        /// The single-attachment delete. Like the other attachment calls it has no session, only
        /// repository, Id and name.
        /// </summary>
        public override void DeleteFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            _secureDelegator.DeleteFileAttachment(_credentials, repositoryName, Id, attachmentName);
        }

        /// <summary>
        /// Takes no attachment name, only repository and Id. Any wider scope than the call above is
        /// set by the delegator.
        /// </summary>
        public override void DeleteFileAttachments(string repositoryName, int Id)
        {
            _secureDelegator.DeleteFileAttachments(_credentials, repositoryName, Id);
        }

        /// <summary>
        /// The GridView type here is written with its full namespace, the same as in
        /// CreateAndLoadGridView.
        /// </summary>
        public override void DeleteGridView(DBSession session, Core.BOM.Common.GridView o)
        {
            _secureDelegator.DeleteGridView(_credentials, session, o);
        }

        /// <summary>
        /// The Location is forwarded with the stored credentials and the caller's session.
        /// </summary>
        public override void DeleteLocation(DBSession session, Location o)
        {
            _secureDelegator.DeleteLocation(_credentials, session, o);
        }

        /// <summary>
        /// Forwards the Network with the credentials placed first.
        /// </summary>
        public override void DeleteNetwork(DBSession session, Network o)
        {
            _secureDelegator.DeleteNetwork(_credentials, session, o);
        }

        /// <summary>
        /// Forwarded with no check of o, so a null policy reaches the delegator.
        /// </summary>
        public override void DeletePolicy(DBSession session, Policy o)
        {
            _secureDelegator.DeletePolicy(_credentials, session, o);
        }

        /// <summary>
        /// There is no CreatePriority in this class. Priorities only pass through Persist, Delete
        /// and the getters.
        /// </summary>
        public override void DeletePriority(DBSession session, Priority o)
        {
            _secureDelegator.DeletePriority(_credentials, session, o);
        }

        /// <summary>
        /// The parameter is named technician, not o, but it is forwarded exactly as given.
        /// </summary>
        public override void DeleteTechnician(DBSession session, Technician technician)
        {
            _secureDelegator.DeleteTechnician(_credentials, session, technician);
        }

        /// <summary>
        /// Mirrors CreateUser: a void call on the caller's session.
        /// </summary>
        public override void DeleteUser(DBSession session, User user)
        {
            _secureDelegator.DeleteUser(_credentials, session, user);
        }

        /// <summary>
        /// Each numbered lookup has its own Delete. The number in the method name matches the
        /// parameter type.
        /// </summary>
        public override void DeleteUserLookup1(DBSession session, UserLookup1 o)
        {
            _secureDelegator.DeleteUserLookup1(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup2 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup2(DBSession session, UserLookup2 o)
        {
            _secureDelegator.DeleteUserLookup2(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup3 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup3(DBSession session, UserLookup3 o)
        {
            _secureDelegator.DeleteUserLookup3(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup4 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup4(DBSession session, UserLookup4 o)
        {
            _secureDelegator.DeleteUserLookup4(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup5 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup5(DBSession session, UserLookup5 o)
        {
            _secureDelegator.DeleteUserLookup5(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup6 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup6(DBSession session, UserLookup6 o)
        {
            _secureDelegator.DeleteUserLookup6(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup7 with the stored credentials.
        /// </summary>
        public override void DeleteUserLookup7(DBSession session, UserLookup7 o)
        {
            _secureDelegator.DeleteUserLookup7(_credentials, session, o);
        }

        /// <summary>
        /// Forwards a UserLookup8 with the stored credentials, the last of the numbered deletes.
        /// </summary>
        public override void DeleteUserLookup8(DBSession session, UserLookup8 o)
        {
            _secureDelegator.DeleteUserLookup8(_credentials, session, o);
        }

        /// <summary>
        /// The Vendor is forwarded with the caller's session.
        /// </summary>
        public override void DeleteVendor(DBSession session, Vendor o)
        {
            _secureDelegator.DeleteVendor(_credentials, session, o);
        }

        /// <summary>
        /// A directory call with no session. It receives only the credentials and the
        /// DirectoryLocation.
        /// </summary>
        public override StringList FetchDirectorySchema(DirectoryLocation directoryLocation)
        {
            return _secureDelegator.FetchDirectorySchema(_credentials, directoryLocation);
        }

        /// <summary>
        /// ownerTypeId and ownerId are plain ints passed on unchecked. The non-generic IList leaves
        /// the element type to the delegator.
        /// </summary>
        public override IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
        {
            return _secureDelegator.FindAttachments(_credentials, session, ownerTypeId, ownerId);
        }

        /// <summary>
        /// Returns a collection, unlike GetByDomainUser further down, which returns a single User
        /// for the same kind of key.
        /// </summary>
        public override UserCollection FindByDomainUser(DBSession session, string domainuser)
        {
            return _secureDelegator.FindByDomainUser(_credentials, session, domainuser);
        }

        /// <summary>
        /// The SID string is forwarded as is. Any format check belongs to the delegator.
        /// </summary>
        public override UserCollection FindBySID(DBSession session, string sid)
        {
            return _secureDelegator.FindBySID(_credentials, session, sid);
        }

        /// <summary>
        /// The number is a string here, so leading zeros or spaces reach the delegator untouched.
        /// </summary>
        public override DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number)
        {
            return _secureDelegator.FindDepartmentNumbersByNumber(_credentials, session, number);
        }

        /// <summary>
        /// The collection counterpart of GetDepartment by name.
        /// </summary>
        public override DepartmentCollection FindDepartmentsByName(DBSession session, string name)
        {
            return _secureDelegator.FindDepartmentsByName(_credentials, session, name);
        }

        /// <summary>
        /// Takes a full DepartmentNumber and returns a DepartmentInfo, the reverse of the usual
        /// Info-to-object direction.
        /// </summary>
        public override DepartmentInfo FindFirstDepartmentInfo(DBSession session, DepartmentNumber departmentNumber)
        {
            return _secureDelegator.FindFirstDepartmentInfo(_credentials, session, departmentNumber);
        }

        /// <summary>
        /// technicianId is an int?, so null is a valid argument and is forwarded as null rather
        /// than turned into zero.
        /// </summary>
        public override Core.BOM.Common.GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId)
        {
            return _secureDelegator.FindGridViews(_credentials, session, gridKey, type, technicianId);
        }

        /// <summary>
        /// The session parameter is named dbSession here but sits in the same position as session
        /// in the other calls.
        /// </summary>
        public override GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
        {
            return _secureDelegator.FindHardwareTreeView(_credentials, dbSession, systemAssetTypeName, technicianId, viewId);
        }

        /// <summary>
        /// The same as the method above without viewId, and it returns a collection instead of one
        /// view.
        /// </summary>
        public override GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId)
        {
            return _secureDelegator.FindHardwareTreeViews(_credentials, dbSession, systemAssetTypeName, technicianId);
        }

        /// <summary>
        /// The name is forwarded verbatim. Any case or wildcard handling is up to the delegator.
        /// </summary>
        public override LocationCollection FindLocationsByName(DBSession session, string locationName)
        {
            return _secureDelegator.FindLocationsByName(_credentials, session, locationName);
        }

        /// <summary>
        /// Returns the delegator's NetworkCollection unchanged.
        /// </summary>
        public override NetworkCollection FindNetworksByName(DBSession session, string networkName)
        {
            return _secureDelegator.FindNetworksByName(_credentials, session, networkName);
        }

        /// <summary>
        /// Returns full Policy objects. FindPolicyInfosByName below returns Info objects for the
        /// same name.
        /// </summary>
        public override PolicyCollection FindPoliciesByName(DBSession session, string name)
        {
            return _secureDelegator.FindPoliciesByName(_credentials, session, name);
        }

        /// <summary>
        /// The Info variant of the search above, forwarded in the same way.
        /// </summary>
        public override PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name)
        {
            return _secureDelegator.FindPolicyInfosByName(_credentials, session, name);
        }

        /// <summary>
        /// Forwards priorityName with the caller's session.
        /// </summary>
        public override PriorityCollection FindPrioritiesByName(DBSession session, string priorityName)
        {
            return _secureDelegator.FindPrioritiesByName(_credentials, session, priorityName);
        }

        /// <summary>
        /// Looks up by gridViewName and technicianId. Neither is checked here.
        /// </summary>
        public override GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId)
        {
            return _secureDelegator.FindTechnicianGridViews(_credentials, dbSession, gridViewName, technicianId);
        }

        /// <summary>
        /// Returns Info objects. FindTechniciansByName below returns full Technician objects.
        /// </summary>
        public override TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name)
        {
            return _secureDelegator.FindTechnicianInfosByName(_credentials, session, name);
        }

        /// <summary>
        /// Technician version of the domain-user lookup. It returns a collection, not one
        /// technician.
        /// </summary>
        public override TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser)
        {
            return _secureDelegator.FindTechniciansByDomainUser(_credentials, session, domainuser);
        }

        /// <summary>
        /// Login lookup that returns a collection. GetTechnicianByLogin returns a single
        /// Technician.
        /// </summary>
        public override TechnicianCollection FindTechniciansByLogin(DBSession session, string login)
        {
            return _secureDelegator.FindTechniciansByLogin(_credentials, session, login);
        }

        /// <summary>
        /// Forwards name with the caller's session and returns the full TechnicianCollection.
        /// </summary>
        public override TechnicianCollection FindTechniciansByName(DBSession session, string name)
        {
            return _secureDelegator.FindTechniciansByName(_credentials, session, name);
        }

        /// <summary>
        /// SID lookup for technicians. The string is forwarded as is.
        /// </summary>
        public override TechnicianCollection FindTechniciansBySID(DBSession session, string sid)
        {
            return _secureDelegator.FindTechniciansBySID(_credentials, session, sid);
        }

        /// <summary>
        /// Takes no filter argument, only credentials and session.
        /// </summary>
        public override TechnicianCollection FindTechniciansWithEmail(DBSession session)
        {
            return _secureDelegator.FindTechniciansWithEmail(_credentials, session);
        }

        /// <summary>
        /// The parameter udfName is forwarded as is. Each numbered lookup has its own finder.
        /// </summary>
        public override UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup1ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 2 finder.
        /// </summary>
        public override UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup2ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 3 finder.
        /// </summary>
        public override UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup3ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 4 finder.
        /// </summary>
        public override UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup4ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 5 finder.
        /// </summary>
        public override UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup5ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 6 finder.
        /// </summary>
        public override UserLookup6Collection FindUserLookup6ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup6ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 7 finder.
        /// </summary>
        public override UserLookup7Collection FindUserLookup7ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup7ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Forwards udfName to the lookup 8 finder.
        /// </summary>
        public override UserLookup8Collection FindUserLookup8ByName(DBSession session, string udfName)
        {
            return _secureDelegator.FindUserLookup8ByName(_credentials, session, udfName);
        }

        /// <summary>
        /// Returns a collection for a login. GetUserByLogin returns a single User.
        /// </summary>
        public override UserCollection FindUsersByLogin(DBSession session, string login)
        {
            return _secureDelegator.FindUsersByLogin(_credentials, session, login);
        }

        /// <summary>
        /// Forwards vendorName with the caller's session.
        /// </summary>
        public override VendorCollection FindVendorsByName(DBSession session, string vendorName)
        {
            return _secureDelegator.FindVendorsByName(_credentials, session, vendorName);
        }

        /// <summary>
        /// Takes no filter. GetAllSelfServiceAnnouncements below is a separate delegator call.
        /// </summary>
        public override AnnouncementCollection GetAllAnnouncements(DBSession session)
        {
            return _secureDelegator.GetAllAnnouncements(_credentials, session);
        }

        /// <summary>
        /// The session overload. The overload below takes caller credentials instead of a session.
        /// </summary>
        public override DepartmentInfoCollection GetAllDepartmentInfos(DBSession session)
        {
            return _secureDelegator.GetAllDepartmentInfos(_credentials, session);
        }

        /// <summary>
        /// No DBSession here. The caller's adminCredentials travel as a second credentials argument
        /// after the stored ones, so the delegator receives two identities.
        /// </summary>
        public override DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials adminCredentials)
        {
            return _secureDelegator.GetAllDepartmentInfos(_credentials, adminCredentials);
        }

        /// <summary>
        /// Returns Info objects, while GetAllDepartmentNumbers below returns full objects.
        /// </summary>
        public override DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session)
        {
            return _secureDelegator.GetAllDepartmentNumberInfos(_credentials, session);
        }

        /// <summary>
        /// The full-object version of the Info call above.
        /// </summary>
        public override DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session)
        {
            return _secureDelegator.GetAllDepartmentNumbers(_credentials, session);
        }

        /// <summary>
        /// Shares its arguments with GetGuidedTaskLogsByTechnicianId further down. They are
        /// separate delegator methods, and any difference between them is decided there.
        /// </summary>
        public override GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            return _secureDelegator.GetAllGuidedTaskLogsByTechnicianId(_credentials, session, technicianId);
        }

        /// <summary>
        /// Both the method and its return type are written with the full Administration namespace.
        /// </summary>
        public override Core.BOM.Administration.LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session)
        {
            return _secureDelegator.GetAllLicenseTypeInfos(_credentials, session);
        }

        /// <summary>
        /// The session form. The next overload uses adminCredentials in place of the session.
        /// </summary>
        public override LocationInfoCollection GetAllLocationInfos(DBSession session)
        {
            return _secureDelegator.GetAllLocationInfos(_credentials, session);
        }

        /// <summary>
        /// Like GetAllDepartmentInfos with credentials: the stored identity comes first and the
        /// caller's adminCredentials second.
        /// </summary>
        public override LocationInfoCollection GetAllLocationInfos(SecurityCredentials adminCredentials)
        {
            return _secureDelegator.GetAllLocationInfos(_credentials, adminCredentials);
        }

        /// <summary>
        /// Full Location objects, as opposed to the Info overloads above.
        /// </summary>
        public override LocationCollection GetAllLocations(DBSession session)
        {
            return _secureDelegator.GetAllLocations(_credentials, session);
        }

        /// <summary>
        /// Takes only the session. Any login-state tracking is in the delegator, not in this class.
        /// </summary>
        public override TechnicianCollection GetAllLoggedInTechnicians(DBSession session)
        {
            return _secureDelegator.GetAllLoggedInTechnicians(_credentials, session);
        }

        /// <summary>
        /// Returns NetworkInfoCollection. There is no full-object GetAllNetworks in this class.
        /// </summary>
        public override NetworkInfoCollection GetAllNetworkInfos(DBSession session)
        {
            return _secureDelegator.GetAllNetworkInfos(_credentials, session);
        }

        /// <summary>
        /// All policy infos. GetAllPublicPolicyInfos below is a separate call.
        /// </summary>
        public override PolicyInfoCollection GetAllPolicyInfos(DBSession session)
        {
            return _secureDelegator.GetAllPolicyInfos(_credentials, session);
        }

        /// <summary>
        /// Forwards the session and returns the delegator's PriorityInfoCollection.
        /// </summary>
        public override PriorityInfoCollection GetAllPriorityInfos(DBSession session)
        {
            return _secureDelegator.GetAllPriorityInfos(_credentials, session);
        }

        /// <summary>
        /// Full objects for the public policies. The Info form follows.
        /// </summary>
        public override PolicyCollection GetAllPublicPolicies(DBSession session)
        {
            return _secureDelegator.GetAllPublicPolicies(_credentials, session);
        }

        /// <summary>
        /// The Info counterpart of GetAllPublicPolicies.
        /// </summary>
        public override PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session)
        {
            return _secureDelegator.GetAllPublicPolicyInfos(_credentials, session);
        }

        /// <summary>
        /// A separate delegator call from GetAllAnnouncements. Nothing here combines or filters the
        /// two.
        /// </summary>
        public override AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session)
        {
            return _secureDelegator.GetAllSelfServiceAnnouncements(_credentials, session);
        }

        /// <summary>
        /// The session overload. The following one takes adminCredentials instead.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos(DBSession session)
        {
            return _secureDelegator.GetAllTechnicianInfos(_credentials, session);
        }

        /// <summary>
        /// Passes two credential sets: first the stored ones, then the caller's adminCredentials.
        /// </summary>
        public override TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials adminCredentials)
        {
            return _secureDelegator.GetAllTechnicianInfos(_credentials, adminCredentials);
        }

        /// <summary>
        /// Returns full Technician objects for the session.
        /// </summary>
        public override TechnicianCollection GetAllTechnicians(DBSession session)
        {
            return _secureDelegator.GetAllTechnicians(_credentials, session);
        }

        /// <summary>
        /// One Info getter per numbered lookup. Each forwards only credentials and session.
        /// </summary>
        public override UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup1Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 2 Info list.
        /// </summary>
        public override UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup2Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 3 Info list.
        /// </summary>
        public override UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup3Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 4 Info list.
        /// </summary>
        public override UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup4Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 5 Info list.
        /// </summary>
        public override UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup5Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 6 Info list.
        /// </summary>
        public override UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup6Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 7 Info list.
        /// </summary>
        public override UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup7Infos(_credentials, session);
        }

        /// <summary>
        /// Lookup 8 Info list.
        /// </summary>
        public override UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session)
        {
            return _secureDelegator.GetAllUserLookup8Infos(_credentials, session);
        }

        /// <summary>
        /// Returns full User objects for the session.
        /// </summary>
        public override UserCollection GetAllUsers(DBSession session)
        {
            return _secureDelegator.GetAllUsers(_credentials, session);
        }

        /// <summary>
        /// Vendor Info list, forwarded with the caller's session.
        /// </summary>
        public override VendorInfoCollection GetAllVendorInfos(DBSession session)
        {
            return _secureDelegator.GetAllVendorInfos(_credentials, session);
        }

        /// <summary>
        /// A licence count with no session. Allocated, available and total counts are each fetched
        /// by their own call, and nothing here ties the three together.
        /// </summary>
        public override int GetAllocatedLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return _secureDelegator.GetAllocatedLicenseCount(_credentials, licenseTypeValue);
        }

        /// <summary>
        /// id is typed object, so any boxed key compiles. Whether it fits the stored key type is up
        /// to the delegator.
        /// </summary>
        public override Core.BOM.Administration.Announcement GetAnnouncement(DBSession session, object id)
        {
            return _secureDelegator.GetAnnouncement(_credentials, session, id);
        }

        /// <summary>
        /// Forwards the User instance itself rather than an id.
        /// </summary>
        public override int GetAssetCount(DBSession session, User user)
        {
            return _secureDelegator.GetAssetCount(_credentials, session, user);
        }

        /// <summary>
        /// Same shape as GetAllocatedLicenseCount. The int is the delegator's value.
        /// </summary>
        public override int GetAvailableLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return _secureDelegator.GetAvailableLicenseCount(_credentials, licenseTypeValue);
        }

        /// <summary>
        /// Single-result counterpart of FindByDomainUser.
        /// </summary>
        public override User GetByDomainUser(DBSession session, string domainUser)
        {
            return _secureDelegator.GetByDomainUser(_credentials, session, domainUser);
        }

        /// <summary>
        /// gridKey is forwarded as is. An unknown key gives whatever the delegator returns.
        /// </summary>
        public override GridView GetDefaultGridView(DBSession dbSession, string gridKey)
        {
            return _secureDelegator.GetDefaultGridView(_credentials, dbSession, gridKey);
        }

        /// <summary>
        /// The tree-view default, selected by systemAssetTypeName.
        /// </summary>
        public override GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName)
        {
            return _secureDelegator.GetDefaultHardwareTreeView(_credentials, dbSession, systemAssetTypeName);
        }

        /// <summary>
        /// Full Policy object. GetDefaultPolicyInfo below gives the Info form.
        /// </summary>
        public override Policy GetDefaultPolicy(DBSession session)
        {
            return _secureDelegator.GetDefaultPolicy(_credentials, session);
        }

        /// <summary>
        /// Info counterpart of GetDefaultPolicy.
        /// </summary>
        public override PolicyInfo GetDefaultPolicyInfo(DBSession session)
        {
            return _secureDelegator.GetDefaultPolicyInfo(_credentials, session);
        }

        /// <summary>
        /// The object-id overload. The string overload below is chosen only when the argument's
        /// static type is string.
        /// </summary>
        public override Department GetDepartment(DBSession session, object id)
        {
            return _secureDelegator.GetDepartment(_credentials, session, id);
        }

        /// <summary>
        /// A string argument binds here rather than to the object overload, because string is the
        /// more specific match.
        /// </summary>
        public override Department GetDepartment(DBSession session, string departmentName)
        {
            return _secureDelegator.GetDepartment(_credentials, session, departmentName);
        }

        /// <summary>
        /// Info form of GetDepartment by id.
        /// </summary>
        public override DepartmentInfo GetDepartmentInfo(DBSession session, object id)
        {
            return _secureDelegator.GetDepartmentInfo(_credentials, session, id);
        }

        /// <summary>
        /// Three GetDepartmentNumber overloads differ only in the second parameter's type. This one
        /// takes a DepartmentInfo.
        /// </summary>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo)
        {
            return _secureDelegator.GetDepartmentNumber(_credentials, session, departmentInfo);
        }

        /// <summary>
        /// The object-id overload. It is chosen when the argument is not statically a string or a
        /// DepartmentInfo.
        /// </summary>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, object id)
        {
            return _secureDelegator.GetDepartmentNumber(_credentials, session, id);
        }

        /// <summary>
        /// The string overload, selected for a string argument.
        /// </summary>
        public override DepartmentNumber GetDepartmentNumber(DBSession session, string number)
        {
            return _secureDelegator.GetDepartmentNumber(_credentials, session, number);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id)
        {
            return _secureDelegator.GetDepartmentNumberInfo(_credentials, session, id);
        }

        /// <summary>
        /// Consumes a SearchHandler such as the one SearchDepartments returns. This class keeps no
        /// handler between the two calls.
        /// </summary>
        public override DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return _secureDelegator.GetDepartmentSearchResults(_credentials, session, searchHandler);
        }

        /// <summary>
        /// Takes a full DepartmentNumber and returns every Department the delegator links to it.
        /// </summary>
        public override DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber)
        {
            return _secureDelegator.GetDepartments(_credentials, session, departmentNumber);
        }

        /// <summary>
        /// Returns the byte array from the delegator without copying it, addressed by repository,
        /// Id and name.
        /// </summary>
        public override byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName)
        {
            return _secureDelegator.GetFileAttachment(_credentials, repositoryName, Id, attachmentName);
        }

        /// <summary>
        /// Single log by object id.
        /// </summary>
        public override GuidedTaskLog GetGuidedTaskLog(DBSession session, object id)
        {
            return _secureDelegator.GetGuidedTaskLog(_credentials, session, id);
        }

        /// <summary>
        /// Same arguments as GetAllGuidedTaskLogsByTechnicianId, but a separate delegator method.
        /// </summary>
        public override GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
        {
            return _secureDelegator.GetGuidedTaskLogsByTechnicianId(_credentials, session, technicianId);
        }

        /// <summary>
        /// Object-id overload. The string overload follows.
        /// </summary>
        public override Location GetLocation(DBSession session, object id)
        {
            return _secureDelegator.GetLocation(_credentials, session, id);
        }

        /// <summary>
        /// Binds for string arguments.
        /// </summary>
        public override Location GetLocation(DBSession session, string name)
        {
            return _secureDelegator.GetLocation(_credentials, session, name);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override LocationInfo GetLocationInfo(DBSession session, object id)
        {
            return _secureDelegator.GetLocationInfo(_credentials, session, id);
        }

        /// <summary>
        /// Takes the handler from SearchLocations.
        /// </summary>
        public override DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return _secureDelegator.GetLocationSearchResults(_credentials, session, searchHandler);
        }

        /// <summary>
        /// Object-id overload.
        /// </summary>
        public override Network GetNetwork(DBSession session, object id)
        {
            return _secureDelegator.GetNetwork(_credentials, session, id);
        }

        /// <summary>
        /// String-name overload.
        /// </summary>
        public override Network GetNetwork(DBSession session, string name)
        {
            return _secureDelegator.GetNetwork(_credentials, session, name);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override NetworkInfo GetNetworkInfo(DBSession session, object id)
        {
            return _secureDelegator.GetNetworkInfo(_credentials, session, id);
        }

        /// <summary>
        /// lastCheckDate is forwarded with whatever DateTime Kind the caller gave it.
        /// </summary>
        public override int GetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate)
        {
            return _secureDelegator.GetNewAnnouncementCount(_credentials, dbSession, lastCheckDate);
        }

        /// <summary>
        /// Object-id overload.
        /// </summary>
        public override Policy GetPolicy(DBSession session, object id)
        {
            return _secureDelegator.GetPolicy(_credentials, session, id);
        }

        /// <summary>
        /// String-name overload.
        /// </summary>
        public override Policy GetPolicy(DBSession session, string name)
        {
            return _secureDelegator.GetPolicy(_credentials, session, name);
        }

        /// <summary>
        /// Info by object id.
        /// </summary>
        public override PolicyInfo GetPolicyInfo(DBSession session, object id)
        {
            return _secureDelegator.GetPolicyInfo(_credentials, session, id);
        }

        /// <summary>
        /// Info by name. Same overload rule as the Policy getters above.
        /// </summary>
        public override PolicyInfo GetPolicyInfo(DBSession session, string name)
        {
            return _secureDelegator.GetPolicyInfo(_credentials, session, name);
        }

        /// <summary>
        /// Four file and section names and recordId go through in order after credentials and
        /// session. The string is whatever the delegator builds.
        /// </summary>
        public override string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
        {
            return _secureDelegator.GetPreviewReport(_credentials, dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
        }

        /// <summary>
        /// Returns a full Priority by object id.
        /// </summary>
        public override Priority GetPriority(DBSession session, object id)
        {
            return _secureDelegator.GetPriority(_credentials, session, id);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override PriorityInfo GetPriorityInfo(DBSession session, object id)
        {
            return _secureDelegator.GetPriorityInfo(_credentials, session, id);
        }

        /// <summary>
        /// The message type is written with its SystemLog namespace. Otherwise it is forwarded like
        /// the other getters.
        /// </summary>
        public override Core.BOM.SystemLog.SystemLogMessage GetSystemLogMessage(DBSession session, object id)
        {
            return _secureDelegator.GetSystemLogMessage(_credentials, session, id);
        }

        /// <summary>
        /// Object-id lookup of a full Technician.
        /// </summary>
        public override Technician GetTechnician(DBSession session, object id)
        {
            return _secureDelegator.GetTechnician(_credentials, session, id);
        }

        /// <summary>
        /// Single-result form of FindTechniciansByDomainUser.
        /// </summary>
        public override Technician GetTechnicianByDomainUser(DBSession session, string domainUser)
        {
            return _secureDelegator.GetTechnicianByDomainUser(_credentials, session, domainUser);
        }

        /// <summary>
        /// Single-result form of FindTechniciansByLogin.
        /// </summary>
        public override Technician GetTechnicianByLogin(DBSession session, string login)
        {
            return _secureDelegator.GetTechnicianByLogin(_credentials, session, login);
        }

        /// <summary>
        /// Single-result form of FindTechniciansByName.
        /// </summary>
        public override Technician GetTechnicianByName(DBSession session, string name)
        {
            return _secureDelegator.GetTechnicianByName(_credentials, session, name);
        }

        /// <summary>
        /// Single-result form of FindTechniciansBySID.
        /// </summary>
        public override Technician GetTechnicianBySID(DBSession session, string sid)
        {
            return _secureDelegator.GetTechnicianBySID(_credentials, session, sid);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override TechnicianInfo GetTechnicianInfo(DBSession session, object id)
        {
            return _secureDelegator.GetTechnicianInfo(_credentials, session, id);
        }

        /// <summary>
        /// Info form by login.
        /// </summary>
        public override TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login)
        {
            return _secureDelegator.GetTechnicianInfoByLogin(_credentials, session, login);
        }

        /// <summary>
        /// Takes neither a session nor extra credentials. The overload below adds caller
        /// credentials.
        /// </summary>
        public override DataSet GetTechnicianSearchResults(SearchHandler searchHandler)
        {
            return _secureDelegator.GetTechnicianSearchResults(_credentials, searchHandler);
        }

        /// <summary>
        /// The caller's securityCredentials are passed second, after the stored ones. They do not
        /// replace them.
        /// </summary>
        public override DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler)
        {
            return _secureDelegator.GetTechnicianSearchResults(_credentials, securityCredentials, searchHandler);
        }

        /// <summary>
        /// Forwards the DepartmentInfo, not an id.
        /// </summary>
        public override TechnicianCollection GetTechnicians(DBSession session, DepartmentInfo department)
        {
            return _secureDelegator.GetTechnicians(_credentials, session, department);
        }

        /// <summary>
        /// The third licence count, fetched by its own call.
        /// </summary>
        public override int GetTotalLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            return _secureDelegator.GetTotalLicenseCount(_credentials, licenseTypeValue);
        }

        /// <summary>
        /// The plain getter. The overload below adds obtainLock.
        /// </summary>
        public override User GetUser(DBSession session, object id)
        {
            return _secureDelegator.GetUser(_credentials, session, id);
        }

        /// <summary>
        /// obtainLock is forwarded unchanged. Nothing here releases a lock taken this way, so the
        /// caller has to release it through UnlockUser or UnlockUserById.
        /// </summary>
        public override User GetUser(DBSession session, object id, bool obtainLock)
        {
            return _secureDelegator.GetUser(_credentials, session, id, obtainLock);
        }

        /// <summary>
        /// The full name is forwarded verbatim.
        /// </summary>
        public override User GetUserByFullName(DBSession session, string fullName)
        {
            return _secureDelegator.GetUserByFullName(_credentials, session, fullName);
        }

        /// <summary>
        /// Single-result form of FindUsersByLogin.
        /// </summary>
        public override User GetUserByLogin(DBSession session, string login)
        {
            return _secureDelegator.GetUserByLogin(_credentials, session, login);
        }

        /// <summary>
        /// Single-result form of FindBySID.
        /// </summary>
        public override User GetUserBySID(DBSession session, string sid)
        {
            return _secureDelegator.GetUserBySID(_credentials, session, sid);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override UserInfo GetUserInfo(DBSession session, object id)
        {
            return _secureDelegator.GetUserInfo(_credentials, session, id);
        }

        /// <summary>
        /// Each numbered lookup has an object getter and an Info getter, both by object id.
        /// </summary>
        public override UserLookup1 GetUserLookup1(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup1(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 1.
        /// </summary>
        public override UserLookup1Info GetUserLookup1Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup1Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 2.
        /// </summary>
        public override UserLookup2 GetUserLookup2(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup2(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 2.
        /// </summary>
        public override UserLookup2Info GetUserLookup2Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup2Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 3.
        /// </summary>
        public override UserLookup3 GetUserLookup3(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup3(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 3.
        /// </summary>
        public override UserLookup3Info GetUserLookup3Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup3Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 4.
        /// </summary>
        public override UserLookup4 GetUserLookup4(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup4(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 4.
        /// </summary>
        public override UserLookup4Info GetUserLookup4Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup4Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 5.
        /// </summary>
        public override UserLookup5 GetUserLookup5(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup5(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 5.
        /// </summary>
        public override UserLookup5Info GetUserLookup5Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup5Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 6.
        /// </summary>
        public override UserLookup6 GetUserLookup6(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup6(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 6.
        /// </summary>
        public override UserLookup6Info GetUserLookup6Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup6Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 7.
        /// </summary>
        public override UserLookup7 GetUserLookup7(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup7(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 7.
        /// </summary>
        public override UserLookup7Info GetUserLookup7Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup7Info(_credentials, session, id);
        }

        /// <summary>
        /// Object form for lookup 8.
        /// </summary>
        public override UserLookup8 GetUserLookup8(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup8(_credentials, session, id);
        }

        /// <summary>
        /// Info form for lookup 8.
        /// </summary>
        public override UserLookup8Info GetUserLookup8Info(DBSession session, object id)
        {
            return _secureDelegator.GetUserLookup8Info(_credentials, session, id);
        }

        /// <summary>
        /// Takes the handler from SearchUsers. The overload below adds filteredOutIds.
        /// </summary>
        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler)
        {
            return _secureDelegator.GetUserSearchResults(_credentials, session, searchHandler);
        }

        /// <summary>
        /// The filteredOutIds collection is passed by reference. Its use is up to the delegator.
        /// </summary>
        public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
        {
            return _secureDelegator.GetUserSearchResults(_credentials, session, searchHandler, filteredOutIds);
        }

        /// <summary>
        /// id is an int here, unlike most getters, which take object.
        /// </summary>
        public override UserWithInvoiceInfo GetUserWithInvoiceInfo(DBSession session, int id)
        {
            return _secureDelegator.GetUserWithInvoiceInfo(_credentials, session, id);
        }

        /// <summary>
        /// Forwards the DepartmentInfo to get that department's users.
        /// </summary>
        public override UserCollection GetUsers(DBSession session, DepartmentInfo department)
        {
            return _secureDelegator.GetUsers(_credentials, session, department);
        }

        /// <summary>
        /// Object-id overload.
        /// </summary>
        public override Vendor GetVendor(DBSession session, object id)
        {
            return _secureDelegator.GetVendor(_credentials, session, id);
        }

        /// <summary>
        /// String-name overload.
        /// </summary>
        public override Vendor GetVendor(DBSession session, string name)
        {
            return _secureDelegator.GetVendor(_credentials, session, name);
        }

        /// <summary>
        /// Info form by object id.
        /// </summary>
        public override VendorInfo GetVendorInfo(DBSession session, object id)
        {
            return _secureDelegator.GetVendorInfo(_credentials, session, id);
        }

        /// <summary>
        /// Runs with no session. Apart from the credentials, the only input is the flag.
        /// </summary>
        public override void ImportDirectoryData(bool isRequestedMonitoringCycle)
        {
            _secureDelegator.ImportDirectoryData(_credentials, isRequestedMonitoringCycle);
        }

        /// <summary>
        /// The name and departmentId are forwarded as a pair. No comparison happens here.
        /// </summary>
        public override bool IsDuplicateDepartment(string name, int departmentId)
        {
            return _secureDelegator.IsDuplicateDepartment(_credentials, name, departmentId);
        }

        /// <summary>
        /// The name and locationId are forwarded as a pair.
        /// </summary>
        public override bool IsDuplicateLocation(string name, int locationId)
        {
            return _secureDelegator.IsDuplicateLocation(_credentials, name, locationId);
        }

        /// <summary>
        /// The login and technicianId are forwarded as a pair.
        /// </summary>
        public override bool IsDuplicateTechnicianLogin(string login, int technicianId)
        {
            return _secureDelegator.IsDuplicateTechnicianLogin(_credentials, login, technicianId);
        }

        /// <summary>
        /// The name and technicianId are forwarded as a pair.
        /// </summary>
        public override bool IsDuplicateTechnicianName(string name, int technicianId)
        {
            return _secureDelegator.IsDuplicateTechnicianName(_credentials, name, technicianId);
        }

        /// <summary>
        /// Takes only the stored credentials.
        /// </summary>
        public override bool IsSelfServiceAutoCreateAllowed()
        {
            return _secureDelegator.IsSelfServiceAutoCreateAllowed(_credentials);
        }

        /// <summary>
        /// The check receives the technician and the licence type. The interceptor reserves
        /// nothing.
        /// </summary>
        public override bool IsTechnicianLicenseAvailable(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            return _secureDelegator.IsTechnicianLicenseAvailable(_credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Passes the full Technician, not an id.
        /// </summary>
        public override bool IsTechnicianLoggedIn(DBSession session, Technician technician)
        {
            return _secureDelegator.IsTechnicianLoggedIn(_credentials, session, technician);
        }

        /// <summary>
        /// No session. The loginId string is forwarded as is.
        /// </summary>
        public override bool IsUserLoginIdAvailable(string loginId)
        {
            return _secureDelegator.IsUserLoginIdAvailable(_credentials, loginId);
        }

        /// <summary>
        /// lockIdentifier is passed with the int id. The locked User comes back from the delegator.
        /// </summary>
        public override User LockUserById(DBSession session, int id, string lockIdentifier)
        {
            return _secureDelegator.LockUserById(_credentials, session, id, lockIdentifier);
        }

        /// <summary>
        /// Written with the full namespace, like GetAnnouncement.
        /// </summary>
        public override void PersistAnnouncement(DBSession session, Core.BOM.Administration.Announcement o)
        {
            _secureDelegator.PersistAnnouncement(_credentials, session, o);
        }

        /// <summary>
        /// A void call on the caller's session.
        /// </summary>
        public override void PersistDepartment(DBSession session, Department o)
        {
            _secureDelegator.PersistDepartment(_credentials, session, o);
        }

        /// <summary>
        /// A void call on the caller's session.
        /// </summary>
        public override void PersistDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            _secureDelegator.PersistDepartmentNumber(_credentials, session, o);
        }

        /// <summary>
        /// There is no Create for guided task logs in this class, so Persist is the only write path
        /// here.
        /// </summary>
        public override void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o)
        {
            _secureDelegator.PersistGuidedTaskLog(_credentials, session, o);
        }

        /// <summary>
        /// Forwards o under the stored credentials.
        /// </summary>
        public override void PersistLocation(DBSession session, Location o)
        {
            _secureDelegator.PersistLocation(_credentials, session, o);
        }

        /// <summary>
        /// Forwards o under the stored credentials.
        /// </summary>
        public override void PersistNetwork(DBSession session, Network o)
        {
            _secureDelegator.PersistNetwork(_credentials, session, o);
        }

        /// <summary>
        /// Forwards o under the stored credentials.
        /// </summary>
        public override void PersistPolicy(DBSession session, Policy o)
        {
            _secureDelegator.PersistPolicy(_credentials, session, o);
        }

        /// <summary>
        /// Priorities have no Create here, so this is their write path.
        /// </summary>
        public override void PersistPriority(DBSession session, Priority o)
        {
            _secureDelegator.PersistPriority(_credentials, session, o);
        }

        /// <summary>
        /// Passes the licence type with the technician. The interceptor does not check it against
        /// the counts.
        /// </summary>
        public override void PersistTechnician(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            _secureDelegator.PersistTechnician(_credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Forwards o under the stored credentials.
        /// </summary>
        public override void PersistUser(DBSession session, User o)
        {
            _secureDelegator.PersistUser(_credentials, session, o);
        }

        /// <summary>
        /// One Persist per numbered lookup. Each forwards o with the session.
        /// </summary>
        public override void PersistUserLookup1(DBSession session, UserLookup1 o)
        {
            _secureDelegator.PersistUserLookup1(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 2 write.
        /// </summary>
        public override void PersistUserLookup2(DBSession session, UserLookup2 o)
        {
            _secureDelegator.PersistUserLookup2(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 3 write.
        /// </summary>
        public override void PersistUserLookup3(DBSession session, UserLookup3 o)
        {
            _secureDelegator.PersistUserLookup3(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 4 write.
        /// </summary>
        public override void PersistUserLookup4(DBSession session, UserLookup4 o)
        {
            _secureDelegator.PersistUserLookup4(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 5 write.
        /// </summary>
        public override void PersistUserLookup5(DBSession session, UserLookup5 o)
        {
            _secureDelegator.PersistUserLookup5(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 6 write.
        /// </summary>
        public override void PersistUserLookup6(DBSession session, UserLookup6 o)
        {
            _secureDelegator.PersistUserLookup6(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 7 write.
        /// </summary>
        public override void PersistUserLookup7(DBSession session, UserLookup7 o)
        {
            _secureDelegator.PersistUserLookup7(_credentials, session, o);
        }

        /// <summary>
        /// Lookup 8 write.
        /// </summary>
        public override void PersistUserLookup8(DBSession session, UserLookup8 o)
        {
            _secureDelegator.PersistUserLookup8(_credentials, session, o);
        }

        /// <summary>
        /// Forwards o under the stored credentials.
        /// </summary>
        public override void PersistVendor(DBSession session, Vendor o)
        {
            _secureDelegator.PersistVendor(_credentials, session, o);
        }

        /// <summary>
        /// The caller's clientCredentials travel second, after the stored credentials, with the
        /// technician id last.
        /// </summary>
        public override void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset)
        {
            _secureDelegator.ResetGuidedTaskProgressForTechnician(_credentials, clientCredentials, technicianIdToReset);
        }

        /// <summary>
        /// Returns a SearchHandler that GetDepartmentSearchResults accepts. Nothing is held here
        /// between the two calls.
        /// </summary>
        public override SearchHandler SearchDepartments(DBSession session, string searchTerms)
        {
            return _secureDelegator.SearchDepartments(_credentials, session, searchTerms);
        }

        /// <summary>
        /// No session. It takes only the credentials and the DirectoryLocation.
        /// </summary>
        public override DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation location)
        {
            return _secureDelegator.SearchForDirectoryObjects(_credentials, location);
        }

        /// <summary>
        /// Feeds GetLocationSearchResults.
        /// </summary>
        public override SearchHandler SearchLocations(DBSession session, string searchTerms)
        {
            return _secureDelegator.SearchLocations(_credentials, session, searchTerms);
        }

        /// <summary>
        /// Feeds GetTechnicianSearchResults.
        /// </summary>
        public override SearchHandler SearchTechnicians(DBSession session, string searchTerms)
        {
            return _secureDelegator.SearchTechnicians(_credentials, session, searchTerms);
        }

        /// <summary>
        /// Feeds GetUserSearchResults.
        /// </summary>
        public override SearchHandler SearchUsers(DBSession session, string searchTerms)
        {
            return _secureDelegator.SearchUsers(_credentials, session, searchTerms);
        }

        /// <summary>
        /// A void call. Compare PersistTechnician, which also takes a licence type.
        /// </summary>
        public override void SetLicenseType(DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
        {
            _secureDelegator.SetLicenseType(_credentials, session, technician, licenseTypeValue);
        }

        /// <summary>
        /// Both the bool and the out domainUser come from the delegator. When it returns false, the
        /// out value is whatever the delegator assigned.
        /// </summary>
        public override bool TryGetDomainUserBySid(string sid, out string domainUser)
        {
            return _secureDelegator.TryGetDomainUserBySid(_credentials, sid, out domainUser);
        }

        /// <summary>
        /// The technician form of the SID lookup, forwarded with the same out pattern.
        /// </summary>
        public override bool TryGetTechnicianDomainUserBySid(string sid, out string domainUser)
        {
            return _secureDelegator.TryGetTechnicianDomainUserBySid(_credentials, sid, out domainUser);
        }

        /// <summary>
        /// Returns the login instead of the domain user through the out argument.
        /// </summary>
        public override bool TryGetTechnicianLoginBySid(string sid, out string login)
        {
            return _secureDelegator.TryGetTechnicianLoginBySid(_credentials, sid, out login);
        }

        /// <summary>
        /// Returns the delegator's bool. UnlockUserById below returns nothing.
        /// </summary>
        public override bool UnlockUser(DBSession session, User lockableObject)
        {
            return _secureDelegator.UnlockUser(_credentials, session, lockableObject);
        }

        /// <summary>
        /// Unlocks by int id. There is no result to test.
        /// </summary>
        public override void UnlockUserById(DBSession session, int id)
        {
            _secureDelegator.UnlockUserById(_credentials, session, id);
        }

        /// <summary>
        /// A separate call from PersistDepartment. Each goes to its own delegator method.
        /// </summary>
        public override void UpdateDepartment(DBSession session, Department o)
        {
            _secureDelegator.UpdateDepartment(_credentials, session, o);
        }

        /// <summary>
        /// A separate call from PersistDepartmentNumber.
        /// </summary>
        public override void UpdateDepartmentNumber(DBSession session, DepartmentNumber o)
        {
            _secureDelegator.UpdateDepartmentNumber(_credentials, session, o);
        }

        /// <summary>
        /// A separate call from PersistLocation.
        /// </summary>
        public override void UpdateLocation(DBSession session, Location o)
        {
            _secureDelegator.UpdateLocation(_credentials, session, o);
        }

        /// <summary>
        /// A separate call from PersistNetwork.
        /// </summary>
        public override void UpdateNetwork(DBSession session, Network o)
        {
            _secureDelegator.UpdateNetwork(_credentials, session, o);
        }

        /// <summary>
        /// A separate call from PersistPolicy.
        /// </summary>
        public override void UpdatePolicy(DBSession session, Policy o)
        {
            _secureDelegator.UpdatePolicy(_credentials, session, o);
        }

        /// <summary>
        /// A separate call from PersistVendor.
        /// </summary>
        public override void UpdateVendor(DBSession session, Vendor o)
        {
            _secureDelegator.UpdateVendor(_credentials, session, o);
        }
    }
}
