/*
 * Exposes the administration operations of a BasicAdministrationImpl through methods that each
 * take the caller's SecurityCredentials as their first argument. Every method that takes
 * credentials follows one pattern. It passes the credentials to
 * impl.SetClientCredentialsInContext, forwards the remaining arguments unchanged to the impl
 * method of the same name, and calls impl.RemoveClientCredentialsFromContext in a finally block.
 * The credentials are therefore cleared whether the call returns, assigns its out parameters or
 * throws. The only state is the impl reference. It is set by the constructor and cleared by
 * Dispose, after which the lifecycle hooks at the end do nothing and the delegating methods can no
 * longer reach impl. For each call, setting must come before the delegated work and removal after
 * it, and the try/finally in every method keeps that order.
 */
#region Using Statements
using System;
using System.Collections;
using System.Data;

using BrariVan.Core.Credential;
using BrariVan.Core.Security;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Configuration;
using BrariVan.Core.Search;
using BrariVan.Core.Licensing;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Utility.Common;
using BrariVan.Business.Administration;

#endregion

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	#region AdministrationSecure
	/// <summary>
	/// DebuggerNonUserCode on the class marks all of its members as non-user code, so a debugger
	/// with Just My Code enabled steps over these wrappers and stops in the impl methods. The class
	/// is internal and sealed. Besides the delegator interface it implements IDisposable, whose
	/// Dispose is defined at the end together with the other lifecycle hooks.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	internal sealed class AdministrationSecure : IAdministrationSecureDelegator, IDisposable
	{
		/// <summary>
		/// The single target of every delegating method. It is assigned once by the constructor and
		/// set to null only by Dispose. Only the lifecycle methods at the end test it for null; the
		/// delegating methods dereference it directly and need a live impl.
		/// </summary>
		private BasicAdministrationImpl impl;

		#region Constructors
		/// <summary>
		/// Internal, so only code in this assembly can build the wrapper. The argument is stored
		/// exactly as given, with no null check, so a null impl goes unnoticed here and only
		/// surfaces when the first delegating method dereferences it.
		/// </summary>
		internal AdministrationSecure(BasicAdministrationImpl impl)
		{
			// This reference is kept for the wrapper's whole life; nothing replaces it except the
			// null written by Dispose.
			this.impl = impl;
		}
		#endregion

		#region CreateUser Method
		/// <summary>
		/// This method is the template for every delegating method below. The credentials go into
		/// context before impl.CreateUser runs, so they are available throughout that call. The
		/// finally block removes them even when CreateUser throws, so a failed call does not leave
		/// these credentials set after this method exits.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void CreateUser(SecurityCredentials credentials, DBSession session, User user)
		{
			// SetClientCredentialsInContext sits inside the try rather than before it. If setting
			// the credentials itself throws, RemoveClientCredentialsFromContext still runs in the
			// finally block.
			try
			{
				// This step must come first; reordering it after the delegated call would run
				// CreateUser without the caller's credentials in context.
				impl.SetClientCredentialsInContext(credentials);
				// The DBSession is supplied by the caller and passed on as is. No method in this
				// class creates, opens, commits or disposes a session, so keeping work in one
				// session is the caller's job.
				impl.CreateUser(session, user);
			}
			finally
			{
				// No exception is caught or translated anywhere in this class. An exception from
				// impl.CreateUser propagates to the caller once this cleanup line has run.
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region DeleteUser Methods
		/// <summary>
		/// Same wrap as CreateUser, with the User object passed straight through. The wrapper never
		/// inspects it, so a null or unsaved user reaches impl.DeleteUser exactly as given.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUser(SecurityCredentials credentials, DBSession session, User user)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// Deletion is by object, not by id. A caller holding only an id must first obtain
				// the User through one of the getters below, which is a separate wrapped call with
				// its own set and remove.
				impl.DeleteUser(session, user);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region AllocateSelfServiceLicense Method
		/// <summary>
		/// selfServiceAuthorized is forwarded unchanged. What each bool value means is decided
		/// entirely inside impl.AllocateSelfServiceLicense; this wrapper adds no check of its own,
		/// such as license availability.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AllocateSelfServiceLicense(SecurityCredentials credentials, DBSession session, User user, bool selfServiceAuthorized)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.AllocateSelfServiceLicense(session, user, selfServiceAuthorized);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region ChangeUserSelfServiceLicenseInBatch Method
		/// <summary>
		/// The three out collections are assigned by impl.ChangeUserSelfServiceLicenseInBatch and
		/// passed straight back through this method's own out parameters. C# requires them to be
		/// assigned before a normal return, which the delegated call guarantees. If the delegated
		/// call throws, the caller gets the exception and no usable out values.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void ChangeUserSelfServiceLicenseInBatch(SecurityCredentials credentials, DBSession session, IdCollection userIds, bool newSelfServiceState, bool acquireLockFirst, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedToLockIds, out IdCollection failedUnknownIds)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// newSelfServiceState and acquireLockFirst are both bools, passed in the order
				// received. Swapping them here would still compile, so any edit must keep this
				// order matched to the impl signature, and likewise for the three out collections
				// of the same type.
				impl.ChangeUserSelfServiceLicenseInBatch(session, userIds, newSelfServiceState, acquireLockFirst, out failedIdsNotEnoughLicenses, out failedToLockIds, out failedUnknownIds);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region LockUserById Method
		/// <summary>
		/// Returns whatever User impl.LockUserById returns, including null if impl returns null.
		/// lockIdentifier is forwarded untouched. The matching release, UnlockUserById, takes only
		/// the id.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User LockUserById(SecurityCredentials credentials, DBSession session, int id, string lockIdentifier)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// The return expression is evaluated while the credentials are still in context.
				// The finally block clears them only after the User has been obtained, and then
				// the value is handed back.
				return impl.LockUserById(session, id, lockIdentifier);
			}
			finally
			{
				// Cleanup runs on the normal return path too, after the result is captured, so the
				// caller never returns with credentials still set from this call.
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UnlockUserById Method
		/// <summary>
		/// Unlike LockUserById this takes no lockIdentifier; only the session and the int id reach
		/// impl.UnlockUserById, and nothing is returned to say whether an unlock happened.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UnlockUserById(SecurityCredentials credentials, DBSession session, int id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UnlockUserById(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetUsers Method
		/// <summary>
		/// Gets all users belonging to the specified department.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserCollection GetUsers(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
		{
			// department is forwarded as given, and the returned UserCollection is passed back
			// without filtering, copying or null substitution by the wrapper.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUsers(session, department);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetUserWithInvoiceInfo Method
		/// <summary>
		/// Takes the id as int. GetUser further down takes it as object, so the two lookups accept
		/// different argument types even though both go to impl with the session.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserWithInvoiceInfo GetUserWithInvoiceInfo(SecurityCredentials credentials, DBSession session, int id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserWithInvoiceInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region AutoCreateSelfServiceUser Method
		/// <summary>
		/// Takes no DBSession. impl.AutoCreateSelfServiceUser receives only the user, with the
		/// credentials placed in context beforehand. Nothing is returned, so the caller learns of a
		/// failure only through an exception.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void AutoCreateSelfServiceUser(SecurityCredentials credentials, User user)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.AutoCreateSelfServiceUser(user);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsUserLoginIdAvailable Method
		/// <summary>
		/// Returns impl's bool unchanged. No session is involved, and an empty or null loginId is
		/// passed on without any check here.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsUserLoginIdAvailable(SecurityCredentials credentials, string loginId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsUserLoginIdAvailable(loginId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region TryGetDomainUserBySid Method
		/// <summary>
		/// Try pattern. The bool result and the domainUser out value both come from
		/// impl.TryGetDomainUserBySid. Because that call must assign its out parameter on every
		/// normal return, this method's out parameter is assigned whenever it returns normally.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool TryGetDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// The out argument is written by impl during the call, while the credentials are
				// still set; the finally block only runs afterwards.
				return impl.TryGetDomainUserBySid(sid, out domainUser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsSelfServiceAutoCreateAllowed Method
		/// <summary>
		/// Takes nothing but credentials. The answer comes entirely from
		/// impl.IsSelfServiceAutoCreateAllowed, evaluated with those credentials in context.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsSelfServiceAutoCreateAllowed(SecurityCredentials credentials)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsSelfServiceAutoCreateAllowed();
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion
		#region FindTechniciansWithEmail
		/// <summary>
		/// Only the session accompanies the credentials. The TechnicianCollection is returned
		/// exactly as impl builds it.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection FindTechniciansWithEmail(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechniciansWithEmail(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetAllTechnicianInfos Method
		/// <summary>
		/// The two credential objects travel different routes. credentials is placed in context
		/// like in every other method, while adminCredentials is handed to
		/// impl.GetAllTechnicianInfos as an ordinary argument. Both have the same type, so swapping
		/// them at a call site compiles silently. An overload further down takes a DBSession in
		/// place of adminCredentials.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// adminCredentials is only passed along here; it is never put into context, so
				// code in impl that reads the context sees credentials, not adminCredentials.
				return impl.GetAllTechnicianInfos(adminCredentials);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region PersistTechnician Method
		/// <summary>
		/// licenseTypeValue travels with the technician to impl.PersistTechnician. SetLicenseType
		/// below forwards the same trio of session, technician and license value to a separate impl
		/// method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistTechnician(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistTechnician(session, technician, licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region DeleteTechnician Methods
		/// <summary>
		/// Forwards the Technician object itself, not an id. No existence or logged-in check is
		/// made here; IsTechnicianLoggedIn below exists as a separate call if the caller wants one
		/// first.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteTechnician(SecurityCredentials credentials, DBSession session, Technician technician)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteTechnician(session, technician);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsTechnicianLoggedIn Method
		/// <summary>
		/// Returns impl's bool as is. The check and any later action the caller takes are separate
		/// wrapped calls, each with its own credential window.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsTechnicianLoggedIn(SecurityCredentials credentials, DBSession session, Technician technician)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsTechnicianLoggedIn(session, technician);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region SetLicenseType Method
		/// <summary>
		/// Returns nothing, so the caller can learn of a failure in impl.SetLicenseType only
		/// through an exception. IsTechnicianLicenseAvailable below takes the same arguments and
		/// answers with a bool instead.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void SetLicenseType(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.SetLicenseType(session, technician, licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region ChangeTechnicianLicenseTypeInBatch Method
		/// <summary>
		/// Two out collections here, against three in the user batch method above, and there is no
		/// acquireLockFirst argument. Both outs are assigned by impl and returned exactly as they
		/// come.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void ChangeTechnicianLicenseTypeInBatch(SecurityCredentials credentials, DBSession session, IdCollection technicianIds, LicenseTypeValue newLicenseTypeValue, out IdCollection failedIdsNotEnoughLicenses, out IdCollection failedIdsUnknown)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.ChangeTechnicianLicenseTypeInBatch(session, technicianIds, newLicenseTypeValue, out failedIdsNotEnoughLicenses, out failedIdsUnknown);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetTechnicians Method
		/// <summary>
		/// Gets all technicians belonging to the specified department.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection GetTechnicians(SecurityCredentials credentials, DBSession session, DepartmentInfo department)
		{
			// The department argument is forwarded unchanged; this wrapper does no filtering of
			// the returned technicians.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicians(session, department);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsTechnicianLicenseAvailable Method
		/// <summary>
		/// Takes both the technician and the license type, so impl can answer per technician.
		/// GetAvailableLicenseCount further down takes only the type and returns a count.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsTechnicianLicenseAvailable(SecurityCredentials credentials, DBSession session, Technician technician, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsTechnicianLicenseAvailable(session, technician, licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region CheckAccessToTechnician Method
		/// <summary>
		/// No session is passed. The TechnicianInfo and the credentials in context are everything
		/// impl.CheckAccessToTechnician receives.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool CheckAccessToTechnician(SecurityCredentials credentials, TechnicianInfo technicianInfo)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CheckAccessToTechnician(technicianInfo);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region TryGetTechnicianDomainUserBySid Method
		/// <summary>
		/// Given a SID this function will browse the Technician table,
		/// if the SID is found the value of DOMAIN_USER field will be returned.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool TryGetTechnicianDomainUserBySid(SecurityCredentials credentials, string sid, out string domainUser)
		{
			// The sid and out string pass straight through; the existence test and the field
			// lookup both happen inside impl.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.TryGetTechnicianDomainUserBySid(sid, out domainUser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region TryGetTechnicianLoginBySid Method
		/// <summary>
		/// Given a SID this function will browse the Technician table,
		/// if the SID is found the value of LOGIN field will be returned.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool TryGetTechnicianLoginBySid(SecurityCredentials credentials, string sid, out string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.TryGetTechnicianLoginBySid(sid, out login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetTotalLicenseCount Method
		/// <summary>
		/// This method and the two that follow differ only in which impl count method they call.
		/// Each takes a LicenseTypeValue and no session, and returns impl's int unchanged, with no
		/// arithmetic done here between total, allocated and available.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetTotalLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTotalLicenseCount(licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetAllocatedLicenseCount Method
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetAllocatedLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllocatedLicenseCount(licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetAvailableLicenseCount Method
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetAvailableLicenseCount(SecurityCredentials credentials, LicenseTypeValue licenseTypeValue)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAvailableLicenseCount(licenseTypeValue);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetAllLocationInfos Method
		/// <summary>
		/// As with GetAllTechnicianInfos, credentials goes into context while adminCredentials is
		/// forwarded as an argument. A same-named overload further down takes a DBSession instead
		/// and reaches a different impl overload.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllLocationInfos(adminCredentials);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetAllDepartmentInfos Method
		/// <summary>
		/// Same split between context credentials and argument credentials as the two methods
		/// above; both parameters are SecurityCredentials, so their order at call sites is not
		/// checked by the compiler.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, SecurityCredentials adminCredentials)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllDepartmentInfos(adminCredentials);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetDepartment Methods
		/// <summary>
		/// The overload choice is made at compile time. This string overload wins whenever the
		/// third argument is typed as string, so an id held in a string variable lands here and is
		/// treated as a name. An int id binds to the object overload further down, because int
		/// converts to object but not to string.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Department GetDepartment(SecurityCredentials credentials, DBSession session, string departmentName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartment(session, departmentName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region FindFirstDepartmentInfo Method
		/// <summary>
		/// Takes a DepartmentNumber object, the same type GetDepartments below takes. This one
		/// returns a single DepartmentInfo from impl; the other returns a DepartmentCollection.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentInfo FindFirstDepartmentInfo(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindFirstDepartmentInfo(session, departmentNumber);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetDepartments Methods

		/// <summary>
		/// Retrieves all departments for the specified department number.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentCollection GetDepartments(SecurityCredentials credentials, DBSession session, DepartmentNumber departmentNumber)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartments(session, departmentNumber);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region CanDepartmentPopulateDepartmentNumber Method
		/// <summary>
		/// This method and CanDepartmentNumberPopulateDepartment take the same two argument types
		/// in the same order. Which direction is checked depends only on which method is called,
		/// and neither takes a session.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool CanDepartmentPopulateDepartmentNumber(SecurityCredentials credentials, DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CanDepartmentPopulateDepartmentNumber(currentDepartment, currentDepartmentNumber);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region CanDepartmentNumberPopulateDepartment Method
		[System.Diagnostics.DebuggerNonUserCode]
		public bool CanDepartmentNumberPopulateDepartment(SecurityCredentials credentials, DepartmentInfo department, DepartmentNumberInfo departmentNumber)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CanDepartmentNumberPopulateDepartment(department, departmentNumber);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GetDepartmentNumber
		/// <summary>
		/// One of three GetDepartmentNumber overloads. A DepartmentInfo argument selects this one,
		/// a string selects the number overload further down, and anything else, such as an int id,
		/// falls to the object overload. A bare null argument does not compile, since string and
		/// DepartmentInfo are equally specific.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentInfo departmentInfo)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentNumber(session, departmentInfo);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsDuplicateTechnicianName Method
		/// <summary>
		/// Determines whether or not the specified name exists for a technician other
		/// than the technician with the specified id.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsDuplicateTechnicianName(SecurityCredentials credentials, string name, int technicianId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsDuplicateTechnicianName(name, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsDuplicateTechnicianLogin Method
		/// <summary>
		/// Determines whether or not the specified login exists for a technician other
		/// than the technician with the specified id.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsDuplicateTechnicianLogin(SecurityCredentials credentials, string login, int technicianId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsDuplicateTechnicianLogin(login, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsDuplicateDepartment Method
		/// <summary>
		/// Takes the name and then the id to exclude, matching the technician duplicate checks
		/// above. No session is passed, and the bool from impl is returned unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsDuplicateDepartment(SecurityCredentials credentials, string name, int departmentId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsDuplicateDepartment(name, departmentId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region IsDuplicateLocation Method
		[System.Diagnostics.DebuggerNonUserCode]
		public bool IsDuplicateLocation(SecurityCredentials credentials, string name, int locationId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.IsDuplicateLocation(name, locationId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Search Methods

		#region User Methods
		/// <summary>
		/// Searching through this wrapper takes two steps. SearchUsers returns a SearchHandler,
		/// which is then passed to GetUserSearchResults to obtain a DataSet. Each step sets and
		/// clears the credentials on its own, so nothing carries between the two calls inside this
		/// class except the handler the caller holds.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SearchHandler SearchUsers(SecurityCredentials credentials, DBSession session, string searchTerms)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.SearchUsers(session, searchTerms);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// This overload also forwards filteredOutIds. The overload below omits it and calls the
		/// matching impl overload, so the wrapper never builds an empty collection in its place,
		/// and passing null here still reaches impl as null.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserSearchResults(session, searchHandler, filteredOutIds);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Same handler and session as the overload above, minus the exclusion list; whatever the
		/// handler selects is returned as impl's DataSet.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserSearchResults(session, searchHandler);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Department Methods
		/// <summary>
		/// Departments follow the same two-step search as users, but GetDepartmentSearchResults has
		/// no filteredOutIds overload.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SearchHandler SearchDepartments(SecurityCredentials credentials, DBSession session, string searchTerms)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.SearchDepartments(session, searchTerms);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetDepartmentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentSearchResults(session, searchHandler);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Location Methods
		/// <summary>
		/// Locations repeat the department search pair: a handler from SearchLocations, then a
		/// DataSet from GetLocationSearchResults.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SearchHandler SearchLocations(SecurityCredentials credentials, DBSession session, string searchTerms)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.SearchLocations(session, searchTerms);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetLocationSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetLocationSearchResults(session, searchHandler);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Technician Methods
		/// <summary>
		/// The SearchHandler returned here can be given to either GetTechnicianSearchResults
		/// overload below.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SearchHandler SearchTechnicians(SecurityCredentials credentials, DBSession session, string searchTerms)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.SearchTechnicians(session, searchTerms);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Unlike every other result method this overload takes no DBSession. It takes a second
		/// SecurityCredentials, securityCredentials, which is passed to impl as an argument while
		/// credentials goes into context.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SecurityCredentials securityCredentials, SearchHandler searchHandler)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianSearchResults(securityCredentials, searchHandler);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// The shortest result call: only the handler is forwarded, with the credentials in context
		/// and no session or second credentials.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianSearchResults(searchHandler);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#endregion

		#region File Attachment Methods
		/// <summary>
		/// All four attachment methods here address a file by repositoryName, Id and
		/// attachmentName, in that order, and none takes a session. This one returns impl's byte
		/// array as is, with no copying or null substitution.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public byte[] GetFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetFileAttachment(repositoryName, Id, attachmentName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteFileAttachment(repositoryName, Id, attachmentName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Drops attachmentName, so the call addresses the repository and Id alone and reaches a
		/// separate impl method from the single-file DeleteFileAttachment above.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteFileAttachments(SecurityCredentials credentials, string repositoryName, int Id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteFileAttachments(repositoryName, Id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// The content comes first, ahead of the three address arguments, and keeps that order when
		/// forwarded. A null or empty fileContent is not checked here.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void CreateFileAttachment(SecurityCredentials credentials, byte[] fileContent, string repositoryName, int Id, string attachmentName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.CreateFileAttachment(fileContent, repositoryName, Id, attachmentName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GuidedTaskLog Methods
		/// <summary>
		/// Another method with two credential objects. credentials goes into context, while
		/// clientCredentials is forwarded to impl together with technicianIdToReset.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, SecurityCredentials clientCredentials, int technicianIdToReset)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.ResetGuidedTaskProgressForTechnician(clientCredentials, technicianIdToReset);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region DirectoryImporter
		/// <summary>
		/// Takes no session and returns nothing; isRequestedMonitoringCycle is passed through. The
		/// whole import runs inside one set/remove window, so the credentials stay in context for
		/// as long as impl takes.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void ImportDirectoryData(SecurityCredentials credentials, bool isRequestedMonitoringCycle)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.ImportDirectoryData(isRequestedMonitoringCycle);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Directory lookups take a DirectoryLocation and no session. This one returns impl's
		/// DirectoryObjectCollection unchanged.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DirectoryObjectCollection SearchForDirectoryObjects(SecurityCredentials credentials, DirectoryLocation location)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.SearchForDirectoryObjects(location);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Takes the same kind of location argument as SearchForDirectoryObjects but returns a
		/// StringList from impl.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public StringList FetchDirectorySchema(SecurityCredentials credentials, DirectoryLocation directoryLocation)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FetchDirectorySchema(directoryLocation);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		#endregion

		#region PreviewReports
		/// <summary>
		/// Six arguments after the credentials reach impl in unchanged order. Four of them are
		/// consecutive strings: configurationFileName, moduleSectionName, templateSectionName and
		/// styleSheetFileName. Mixing them up at a call site compiles silently. The report comes
		/// back as a string.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public string GetPreviewReport(SecurityCredentials credentials, DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		/// <summary>
		/// lastCheckDate is forwarded as received, including its DateTimeKind; the wrapper does no
		/// conversion, so any comparison rules live in impl.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetNewAnnouncementCount(SecurityCredentials credentials, DBSession dbSession, DateTime lastCheckDate)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetNewAnnouncementCount(dbSession, lastCheckDate);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		#region GridView Settings
		/// <summary>
		/// Find hardware tree views based on the passed parameters values.
		/// </summary>
		/// <param name="credentials">Security Credentials.</param>
		/// <param name="dbSession">Database session.</param>
		/// <param name="systemAssetTypeName">Asset type name.</param>
		/// <param name="technicianId">Technician id.</param>
		/// <returns>Returns the matched hardware tree views.</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridViewCollection FindHardwareTreeViews(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId)
		{
			// technicianId is a plain int here, whereas FindGridViews further down takes int? and
			// so can pass no technician at all.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindHardwareTreeViews(dbSession, systemAssetTypeName, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Find a hardware tree view based on the passed parameters values.
		/// </summary>
		/// <param name="credentials">Security Credentials.</param>
		/// <param name="dbSession">Database session.</param>
		/// <param name="systemAssetTypeName">Asset type name.</param>
		/// <param name="technicianId">Technician id.</param>
		/// <param name="viewId">View id.</param>
		/// <returns>Returns the matched hardware tree view.</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridView FindHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
		{
			// Takes the same arguments as FindHardwareTreeViews plus viewId, forwarded in that
			// order.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindHardwareTreeView(dbSession, systemAssetTypeName, technicianId, viewId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Return the default hardware tree view based on the passed parameter value.
		/// </summary>
		/// <param name="credentials">Security Credentials.</param>
		/// <param name="dbSession">Database session.</param>
		/// <param name="systemAssetTypeName">Asset type name.</param>
		/// <returns>Returns the asset type's default hardware tree view.</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridView GetDefaultHardwareTreeView(SecurityCredentials credentials, DBSession dbSession, string systemAssetTypeName)
		{

			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDefaultHardwareTreeView(dbSession, systemAssetTypeName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Find technician grid views based on the passed parameters value.
		/// </summary>
		/// <param name="credentials">Security Credentials.</param>
		/// <param name="dbSession">Database session.</param>
		/// <param name="gridViewName">Grid view name.</param>
		/// <param name="technicianId">Technician id.</param>
		/// <returns>Returns the matched technician grid views.</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridViewCollection FindTechnicianGridViews(SecurityCredentials credentials, DBSession dbSession, string gridViewName, int technicianId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechnicianGridViews(dbSession, gridViewName, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Return the default grid view based on the passed parameter value.
		/// </summary>
		/// <param name="credentials">Security Credentials.</param>
		/// <param name="dbSession">Database session.</param>
		/// <param name="gridKey">Grid key/name to get the default view for.</param>
		/// <returns>Returns the grid's default view.</returns>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridView GetDefaultGridView(SecurityCredentials credentials, DBSession dbSession, string gridKey)
		{
			// Takes only the session and gridKey, with no technician id, so the default returned
			// by impl cannot depend on a technician passed through this call.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDefaultGridView(dbSession, gridKey);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region GuidedTaskLog

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistGuidedTaskLog(SecurityCredentials credentials, DBSession session, GuidedTaskLog o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistGuidedTaskLog(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public GuidedTaskLog GetGuidedTaskLog(SecurityCredentials credentials, DBSession session, object id)
		{
			// The id is typed object, so any key type compiles here. Which types impl accepts is
			// decided only when impl.GetGuidedTaskLog runs, and a wrong type surfaces there rather
			// than at compile time.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetGuidedTaskLog(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetGuidedTaskLogsByTechnicianId DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetGuidedTaskLogsByTechnicianId(session, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllGuidedTaskLogsByTechnicianId DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(SecurityCredentials credentials, DBSession session, int technicianId)
		{
			// Takes the same arguments as GetGuidedTaskLogsByTechnicianId above but calls a
			// different impl method. How the two results differ is decided in impl, not by this
			// wrapper.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllGuidedTaskLogsByTechnicianId(session, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		#endregion

		#region User

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetUser(SecurityCredentials credentials, DBSession session, object id)
		{
			// There are two GetUser overloads. This one forwards only the id; the next adds
			// obtainLock. A call without that flag never reaches the locking overload through this
			// wrapper.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUser(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Retrieves a User.
		/// passing true for the obtainLock parameter to this method will cause the current user to obtain a lock on the returned User if successful, beware that this locked object will result in a long open transaction within the database until the object is unlocked or changes persisted to the database.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetUser(SecurityCredentials credentials, DBSession session, object id, bool obtainLock)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				// obtainLock is forwarded as given. A lock taken this way is released through
				// UnlockUser or UnlockUserById, both of which reach impl through the same wrapper
				// pattern.
				return impl.GetUser(session, id, obtainLock);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserInfo GetUserInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindByDomainUser DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserCollection FindByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
		{
			// FindByDomainUser returns a UserCollection, while GetByDomainUser below returns a
			// single User for the same kind of string. Callers pick one by whether they want a
			// collection or one object.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindByDomainUser(session, domainuser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetByDomainUser DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetByDomainUser(session, domainUser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetUserBySID DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetUserBySID(SecurityCredentials credentials, DBSession session, string sid)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserBySID(session, sid);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindBySID DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserCollection FindBySID(SecurityCredentials credentials, DBSession session, string sid)
		{
			// The same collection-versus-single split as the domain-user pair above, keyed by SID,
			// with the string passed through without any format check.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindBySID(session, sid);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserInfo into a User
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User Convert(SecurityCredentials credentials, DBSession session, UserInfo info)
		{
			// Convert is overloaded on the info type across this class. The compiler picks an
			// overload from the declared type of info, and each overload forwards to the
			// impl.Convert that best matches that same type.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUser(SecurityCredentials credentials, DBSession session, User o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUser(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UnlockObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool UnlockUser(SecurityCredentials credentials, DBSession session, User lockableObject)
		{
			// Returns impl's bool, unlike UnlockUserById near the top, which returns nothing. This
			// one also takes the User object rather than an id.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.UnlockUser(session, lockableObject);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUsersByLogin DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserCollection FindUsersByLogin(SecurityCredentials credentials, DBSession session, string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUsersByLogin(session, login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetUserByLogin DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetUserByLogin(SecurityCredentials credentials, DBSession session, string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserByLogin(session, login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetUserByFullName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public User GetUserByFullName(SecurityCredentials credentials, DBSession session, string fullName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserByFullName(session, fullName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllUsers DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserCollection GetAllUsers(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUsers(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAssetCount DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public int GetAssetCount(SecurityCredentials credentials, DBSession session, User user)
		{
			// Takes a User object, not an id, and passes impl's int count back unchanged.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAssetCount(session, user);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Technician

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician GetTechnician(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnician(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianInfo GetTechnicianInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindTechniciansByDomainUser DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection FindTechniciansByDomainUser(SecurityCredentials credentials, DBSession session, string domainuser)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechniciansByDomainUser(session, domainuser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetTechnicianByDomainUser DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician GetTechnicianByDomainUser(SecurityCredentials credentials, DBSession session, string domainUser)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianByDomainUser(session, domainUser);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetTechnicianBySID DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician GetTechnicianBySID(SecurityCredentials credentials, DBSession session, string sid)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianBySID(session, sid);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindTechniciansBySID DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection FindTechniciansBySID(SecurityCredentials credentials, DBSession session, string sid)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechniciansBySID(session, sid);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetTechnicianByName DAO Method.<br/>
		/// Gets a Technician by finding an exact match of the Technician Name.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician GetTechnicianByName(SecurityCredentials credentials, DBSession session, string name)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetTechnicianByLogin DAO Method.<br/>
		/// Gets a Technician by finding an exact match of the login.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician GetTechnicianByLogin(SecurityCredentials credentials, DBSession session, string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianByLogin(session, login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindTechnicianInfosByName DAO Method.<br/>
		/// Looks for similarly named Technician using a wildcard search (% character) if applicable.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianInfoCollection FindTechnicianInfosByName(SecurityCredentials credentials, DBSession session, string name)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechnicianInfosByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetTechnicianInfoByLogin DAO Method.<br/>
		/// Gets a Technician by finding an exact match of the login.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianInfo GetTechnicianInfoByLogin(SecurityCredentials credentials, DBSession session, string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetTechnicianInfoByLogin(session, login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindTechniciansByName DAO Method.<br/>
		/// Looks for similarly named Technician using a wildcard search (% character) if applicable.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection FindTechniciansByName(SecurityCredentials credentials, DBSession session, string name)
		{
			// Takes the same name argument as FindTechnicianInfosByName above but returns full
			// Technician objects rather than TechnicianInfo entries.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechniciansByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindTechniciansByLogin DAO Method.<br/>
		/// Looks for similarly named Technician using a wildcard search (% character) if applicable.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection FindTechniciansByLogin(SecurityCredentials credentials, DBSession session, string login)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindTechniciansByLogin(session, login);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllTechnicians DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection GetAllTechnicians(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllTechnicians(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllLoggedInTechnicians DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianCollection GetAllLoggedInTechnicians(SecurityCredentials credentials, DBSession session)
		{
			// The collection counterpart of IsTechnicianLoggedIn near the top; it takes only the
			// session and no technician.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllLoggedInTechnicians(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllTechnicianInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public TechnicianInfoCollection GetAllTechnicianInfos(SecurityCredentials credentials, DBSession session)
		{
			// An overload of the two-credential GetAllTechnicianInfos near the top. Here the
			// second argument is a DBSession, so the call goes to a different impl overload.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllTechnicianInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the TechnicianInfo into a Technician
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Technician Convert(SecurityCredentials credentials, DBSession session, TechnicianInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Policy

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
		{
			// The create wrappers in this class hand back whatever impl's create call returns,
			// typed as object. The wrapper neither casts nor inspects that value.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreatePolicy(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdatePolicy(SecurityCredentials credentials, DBSession session, Policy o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdatePolicy(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeletePolicy(SecurityCredentials credentials, DBSession session, Policy o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeletePolicy(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Policy GetPolicy(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPolicy(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetPolicyByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Policy GetPolicy(SecurityCredentials credentials, DBSession session, string name)
		{
			// String overload of GetPolicy. A string argument always binds here rather than to the
			// object overload above, so an id must reach GetPolicy as a non-string type to be
			// looked up as an id.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPolicy(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllPublicPolicies DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyCollection GetAllPublicPolicies(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllPublicPolicies(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistPolicy(SecurityCredentials credentials, DBSession session, Policy o)
		{
			// Create, Update and Persist each have their own wrapper and impl method. This wrapper
			// makes no choice between insert and update itself.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistPolicy(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetDefaultPolicy DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Policy GetDefaultPolicy(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDefaultPolicy(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindPoliciesByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyCollection FindPoliciesByName(SecurityCredentials credentials, DBSession session, string name)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindPoliciesByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPolicyInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the PolicyInfo into a Policy
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Policy Convert(SecurityCredentials credentials, DBSession session, PolicyInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllPolicyInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfoCollection GetAllPolicyInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllPolicyInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindPolicyInfosByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfoCollection FindPolicyInfosByName(SecurityCredentials credentials, DBSession session, string name)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindPolicyInfosByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetDefaultPolicyInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfo GetDefaultPolicyInfo(SecurityCredentials credentials, DBSession session)
		{
			// The info counterpart of GetDefaultPolicy; it takes only the session and returns a
			// PolicyInfo from impl.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDefaultPolicyInfo(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllPublicPolicyInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfoCollection GetAllPublicPolicyInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllPublicPolicyInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetPolicyInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PolicyInfo GetPolicyInfo(SecurityCredentials credentials, DBSession session, string name)
		{
			// Mirrors the GetPolicy pair: the object overload above takes an id, while this string
			// overload takes a name.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPolicyInfo(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Location

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateLocation(SecurityCredentials credentials, DBSession session, Location o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateLocation(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdateLocation(SecurityCredentials credentials, DBSession session, Location o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdateLocation(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteLocation(SecurityCredentials credentials, DBSession session, Location o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteLocation(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Location GetLocation(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetLocation(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LocationInfo GetLocationInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetLocationInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetLocationByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Location GetLocation(SecurityCredentials credentials, DBSession session, string name)
		{
			// String overload; a location name typed as string binds here, and an int id goes to
			// the object overload above.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetLocation(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllLocations DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LocationCollection GetAllLocations(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllLocations(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllLocationInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LocationInfoCollection GetAllLocationInfos(SecurityCredentials credentials, DBSession session)
		{
			// The session-based overload of GetAllLocationInfos. The earlier overload with a
			// second SecurityCredentials reaches a different impl method.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllLocationInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the LocationInfo into a Location
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Location Convert(SecurityCredentials credentials, DBSession session, LocationInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistLocation(SecurityCredentials credentials, DBSession session, Location o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistLocation(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindLocationsByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LocationCollection FindLocationsByName(SecurityCredentials credentials, DBSession session, string locationName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindLocationsByName(session, locationName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Vendor

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateVendor(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistVendor(SecurityCredentials credentials, DBSession session, Vendor o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistVendor(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdateVendor(SecurityCredentials credentials, DBSession session, Vendor o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdateVendor(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteVendor(SecurityCredentials credentials, DBSession session, Vendor o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteVendor(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Vendor GetVendor(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetVendor(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public VendorInfo GetVendorInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetVendorInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindVendorsByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public VendorCollection FindVendorsByName(SecurityCredentials credentials, DBSession session, string vendorName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindVendorsByName(session, vendorName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetVendor DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Vendor GetVendor(SecurityCredentials credentials, DBSession session, string name)
		{
			// Same object-versus-string overload pair as the other entity regions: a vendor name
			// typed as string binds here.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetVendor(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllVendorInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public VendorInfoCollection GetAllVendorInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllVendorInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the VendorInfo into a Vendor
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Vendor Convert(SecurityCredentials credentials, DBSession session, VendorInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Network

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateNetwork(SecurityCredentials credentials, DBSession session, Network o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateNetwork(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdateNetwork(SecurityCredentials credentials, DBSession session, Network o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdateNetwork(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteNetwork(SecurityCredentials credentials, DBSession session, Network o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteNetwork(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Network GetNetwork(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetNetwork(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public NetworkInfo GetNetworkInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetNetworkInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetNetwork DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Network GetNetwork(SecurityCredentials credentials, DBSession session, string name)
		{
			// String overload for networks; the object overload above serves ids.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetNetwork(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllNetworkInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public NetworkInfoCollection GetAllNetworkInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllNetworkInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the NetworkInfo into a Network
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Network Convert(SecurityCredentials credentials, DBSession session, NetworkInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistNetwork(SecurityCredentials credentials, DBSession session, Network o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistNetwork(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindNetworksByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public NetworkCollection FindNetworksByName(SecurityCredentials credentials, DBSession session, string networkName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindNetworksByName(session, networkName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Department

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateDepartment(SecurityCredentials credentials, DBSession session, Department o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateDepartment(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdateDepartment(SecurityCredentials credentials, DBSession session, Department o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdateDepartment(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteDepartment(SecurityCredentials credentials, DBSession session, Department o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteDepartment(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Department GetDepartment(SecurityCredentials credentials, DBSession session, object id)
		{
			// Object overload of GetDepartment. The string overload near the top handles names and
			// is a separate impl call.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartment(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentInfo GetDepartmentInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllDepartmentInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentInfoCollection GetAllDepartmentInfos(SecurityCredentials credentials, DBSession session)
		{
			// Session-based overload; the two-credential GetAllDepartmentInfos earlier in the
			// class reaches a different impl overload.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllDepartmentInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the DepartmentInfo into a Department
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Department Convert(SecurityCredentials credentials, DBSession session, DepartmentInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistDepartment(SecurityCredentials credentials, DBSession session, Department o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistDepartment(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindDepartmentsByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentCollection FindDepartmentsByName(SecurityCredentials credentials, DBSession session, string name)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindDepartmentsByName(session, name);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region DepartmentNumber

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateDepartmentNumber(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the UpdateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void UpdateDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.UpdateDepartmentNumber(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteDepartmentNumber(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentNumber(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumberInfo GetDepartmentNumberInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentNumberInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetNumber DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumber GetDepartmentNumber(SecurityCredentials credentials, DBSession session, string number)
		{
			// number is a string here, so a value such as 0042 keeps its leading zeros on the way
			// to impl. Passing 42 as an int would instead select the object overload above.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetDepartmentNumber(session, number);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindDepartmentNumbersByNumber DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumberCollection FindDepartmentNumbersByNumber(SecurityCredentials credentials, DBSession session, string number)
		{
			// Returns a collection for the same number string GetDepartmentNumber takes, so impl
			// can report zero, one or several matches.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindDepartmentNumbersByNumber(session, number);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllDepartmentNumbers DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumberCollection GetAllDepartmentNumbers(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllDepartmentNumbers(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistDepartmentNumber(SecurityCredentials credentials, DBSession session, DepartmentNumber o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistDepartmentNumber(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllDepartmentNumberInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllDepartmentNumberInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the DepartmentNumberInfo into a DepartmentNumber
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public DepartmentNumber Convert(SecurityCredentials credentials, DBSession session, DepartmentNumberInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Priority

		/// <summary>
		/// Invokes the GetAllPriorityInfos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PriorityInfoCollection GetAllPriorityInfos(SecurityCredentials credentials, DBSession session)
		{
			// Priorities have no create or update wrapper here; new and changed priorities both go
			// through PersistPriority.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllPriorityInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PriorityInfo GetPriorityInfo(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPriorityInfo(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the PriorityInfo into a Priority
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Priority Convert(SecurityCredentials credentials, DBSession session, PriorityInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistPriority(SecurityCredentials credentials, DBSession session, Priority o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistPriority(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindPrioritiesByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public PriorityCollection FindPrioritiesByName(SecurityCredentials credentials, DBSession session, string priorityName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindPrioritiesByName(session, priorityName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Priority GetPriority(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetPriority(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeletePriority(SecurityCredentials credentials, DBSession session, Priority o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeletePriority(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup1

		/// <summary>
		/// Invokes the GetAllUserLookup1Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup1InfoCollection GetAllUserLookup1Infos(SecurityCredentials credentials, DBSession session)
		{
			// UserLookup1 through UserLookup8 each get the same seven wrappers: list of infos,
			// info by id, Convert, Persist, get by id, Delete, and find by name. Each forwards to
			// the impl method bearing the same number.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup1Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup1Info GetUserLookup1Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup1Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup1Info into a UserLookup1
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup1 Convert(SecurityCredentials credentials, DBSession session, UserLookup1Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup1(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup1 GetUserLookup1(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup1(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup1(SecurityCredentials credentials, DBSession session, UserLookup1 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup1(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup1ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup1Collection FindUserLookup1ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup1ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup2

		/// <summary>
		/// Invokes the GetAllUserLookup2Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup2InfoCollection GetAllUserLookup2Infos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup2Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup2Info GetUserLookup2Info(SecurityCredentials credentials, DBSession session, object id)
		{
			// Turning an info into a full UserLookup2 takes two wrapper calls, this one and
			// Convert, each with its own set and remove of the credentials.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup2Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup2Info into a UserLookup2
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup2 Convert(SecurityCredentials credentials, DBSession session, UserLookup2Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup2(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup2 GetUserLookup2(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup2(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup2(SecurityCredentials credentials, DBSession session, UserLookup2 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup2(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup2ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup2Collection FindUserLookup2ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup2ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup3

		/// <summary>
		/// Invokes the GetAllUserLookup3Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup3InfoCollection GetAllUserLookup3Infos(SecurityCredentials credentials, DBSession session)
		{
			// For lookups, Persist and Delete are the only write paths; no lookup region has a
			// create or update wrapper.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup3Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup3Info GetUserLookup3Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup3Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup3Info into a UserLookup3
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup3 Convert(SecurityCredentials credentials, DBSession session, UserLookup3Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup3(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup3 GetUserLookup3(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup3(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup3(SecurityCredentials credentials, DBSession session, UserLookup3 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup3(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup3ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup3Collection FindUserLookup3ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup3ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup4

		/// <summary>
		/// Invokes the GetAllUserLookup4Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup4InfoCollection GetAllUserLookup4Infos(SecurityCredentials credentials, DBSession session)
		{
			// FindUserLookup4ByName returns a collection rather than a single item, so a name
			// lookup may yield zero, one or several entries from impl.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup4Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup4Info GetUserLookup4Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup4Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup4Info into a UserLookup4
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup4 Convert(SecurityCredentials credentials, DBSession session, UserLookup4Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup4(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup4 GetUserLookup4(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup4(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup4(SecurityCredentials credentials, DBSession session, UserLookup4 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup4(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup4ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup4Collection FindUserLookup4ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup4ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup5

		/// <summary>
		/// Invokes the GetAllUserLookup5Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup5InfoCollection GetAllUserLookup5Infos(SecurityCredentials credentials, DBSession session)
		{
			// Delete in this region takes a UserLookup5 object, so a caller holding only an id
			// first obtains it through GetUserLookup5, which is a separate wrapped call.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup5Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup5Info GetUserLookup5Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup5Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup5Info into a UserLookup5
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup5 Convert(SecurityCredentials credentials, DBSession session, UserLookup5Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup5(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup5 GetUserLookup5(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup5(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup5(SecurityCredentials credentials, DBSession session, UserLookup5 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup5(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup5ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup5Collection FindUserLookup5ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup5ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup6

		/// <summary>
		/// Invokes the GetAllUserLookup6Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup6InfoCollection GetAllUserLookup6Infos(SecurityCredentials credentials, DBSession session)
		{
			// udfName in the find wrappers of every lookup region is forwarded unchanged, an empty
			// string included; no trimming or wildcard handling happens in this class.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup6Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup6Info GetUserLookup6Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup6Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup6Info into a UserLookup6
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup6 Convert(SecurityCredentials credentials, DBSession session, UserLookup6Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup6(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup6 GetUserLookup6(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup6(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup6(SecurityCredentials credentials, DBSession session, UserLookup6 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup6(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup6ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup6Collection FindUserLookup6ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup6ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup7


		/// <summary>
		/// Invokes the GetAllUserLookup7Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup7InfoCollection GetAllUserLookup7Infos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup7Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup7Info GetUserLookup7Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup7Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup7Info into a UserLookup7
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup7 Convert(SecurityCredentials credentials, DBSession session, UserLookup7Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup7(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup7 GetUserLookup7(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup7(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup7(SecurityCredentials credentials, DBSession session, UserLookup7 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup7(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup7ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup7Collection FindUserLookup7ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup7ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region UserLookup8

		/// <summary>
		/// Invokes the GetAllUserLookup8Infos DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup8InfoCollection GetAllUserLookup8Infos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllUserLookup8Infos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObjectInfo DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup8Info GetUserLookup8Info(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup8Info(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the UserLookup8Info into a UserLookup8
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup8 Convert(SecurityCredentials credentials, DBSession session, UserLookup8Info info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistUserLookup8(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup8 GetUserLookup8(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetUserLookup8(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteUserLookup8(SecurityCredentials credentials, DBSession session, UserLookup8 o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteUserLookup8(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the FindUserLookup8ByName DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public UserLookup8Collection FindUserLookup8ByName(SecurityCredentials credentials, DBSession session, string udfName)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindUserLookup8ByName(session, udfName);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Announcement

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public object CreateAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
		{
			// Announcements have no update wrapper; changes go through PersistAnnouncement below.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateAnnouncement(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteAnnouncement(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}


		/// <summary>
		/// Invokes the GetAllAnnouncements DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public AnnouncementCollection GetAllAnnouncements(SecurityCredentials credentials, DBSession session)
		{
			// This method and GetAllSelfServiceAnnouncements take identical arguments and call
			// different impl methods. Only the impl side decides how their results differ.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllAnnouncements(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetAllSelfServiceAnnouncements DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public AnnouncementCollection GetAllSelfServiceAnnouncements(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllSelfServiceAnnouncements(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the PersistObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void PersistAnnouncement(SecurityCredentials credentials, DBSession session, Announcement o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.PersistAnnouncement(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public Announcement GetAnnouncement(SecurityCredentials credentials, DBSession session, object id)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAnnouncement(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region LicenseType

		/// <summary>
		/// License types are read-only through this wrapper: a list of infos and a Convert, with no
		/// persist or delete.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LicenseTypeInfoCollection GetAllLicenseTypeInfos(SecurityCredentials credentials, DBSession session)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetAllLicenseTypeInfos(session);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Converts the LicenseTypeInfo into a LicenseType
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public LicenseType Convert(SecurityCredentials credentials, DBSession session, LicenseTypeInfo info)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.Convert(session, info);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region SystemLog

		/// <summary>
		/// Invokes the GetObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public SystemLogMessage GetSystemLogMessage(SecurityCredentials credentials, DBSession session, object id)
		{
			// The only system log operation here is a fetch by object id.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.GetSystemLogMessage(session, id);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		#endregion

		#region GridView

		/// <summary>
		/// Invokes the FindGridViews DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridViewCollection FindGridViews(SecurityCredentials credentials, DBSession session, string gridKey, string type, int? technicianId)
		{
			// technicianId is int?, and null is passed through as null rather than being converted
			// to a number; what null selects is decided by impl.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindGridViews(session, gridKey, type, technicianId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the DeleteObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public void DeleteGridView(SecurityCredentials credentials, DBSession session, GridView o)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				impl.DeleteGridView(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		/// <summary>
		/// Invokes the CreateObject DAO Method.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public GridView CreateAndLoadGridView(SecurityCredentials credentials, DBSession session, GridView o)
		{
			// Unlike the other create wrappers, which return object, this one returns a GridView
			// obtained from impl.
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.CreateAndLoadGridView(session, o);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}
		#endregion

		#region Attachment

		/// <summary>
		/// Returns impl's non-generic IList, so callers must cast the elements themselves. Owner
		/// type and owner id are both plain ints.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public IList FindAttachments(SecurityCredentials credentials, DBSession session, int ownerTypeId, int ownerId)
		{
			try
			{
				impl.SetClientCredentialsInContext(credentials);
				return impl.FindAttachments(session, ownerTypeId, ownerId);
			}
			finally
			{
				impl.RemoveClientCredentialsFromContext();
			}
		}

		#endregion

		#region IInstance Members

		/// <summary>
		/// Neither wrapped in the credential pattern nor null-checked. It reads impl directly, so
		/// after Dispose it throws NullReferenceException.
		/// </summary>
		public BrariVan.Framework.Component.InstanceInformation GetInstanceInformation()
		{
			return impl.GetInstanceInformation();
		}

		/// <summary>
		/// Only an impl whose CreationStrategyType is Alone gets OnDispose from here. For any other
		/// strategy the reference is simply dropped without disposing the impl. Clearing the field
		/// makes a second Dispose do nothing.
		/// </summary>
		public void Dispose()
		{
			if (impl != null)
			{
				// For example, with Alone the sequence is impl.OnDispose() then impl = null; with
				// any other strategy only impl = null runs.
				if (impl.CreationStrategyType == BrariVan.Framework.Component.InstanceCreationStrategyType.Alone)
				{
					impl.OnDispose();
				}
				// The null checks in OnReinit, OnRegister and OnRelease rely on this assignment to
				// do nothing after disposal. It is also why the delegating methods fail once
				// Dispose has run.
				impl = null;
			}
		}

		/// <summary>
		/// Empty: initData is neither stored nor forwarded, unlike OnReinit below, which forwards
		/// it to impl.
		/// </summary>
		public void OnInit(object initData)
		{
		}

		/// <summary>
		/// Reinitialisation is forwarded only while impl is still held; after Dispose the call does
		/// nothing.
		/// </summary>
		public void OnReinit(object initData)
		{
			if (impl != null)
			{
				impl.OnReinit(initData);
			}
		}

		/// <summary>
		/// Registration is forwarded to impl only while the field is set, the same guard as
		/// OnReinit.
		/// </summary>
		public void OnRegister()
		{
			if (impl != null)
			{
				impl.OnRegister();
			}
		}

		/// <summary>
		/// Routes the framework's dispose hook through Dispose, so both paths apply the same Alone
		/// check and clear impl the same way. A second call through either path finds impl null and
		/// does nothing.
		/// </summary>
		public void OnDispose()
		{
			this.Dispose();
		}

		/// <summary>
		/// Forwards release to impl but leaves the field set, so unlike Dispose the delegating
		/// methods still reach impl after OnRelease.
		/// </summary>
		public void OnRelease()
		{
			if (impl != null)
			{
				impl.OnRelease();
			}
		}
		#endregion
	}
	#endregion
}
