/*
 * Exposes reads and writes for users, technicians, guided task logs and default grid views, and
 * runs every call through the same sequence. It starts a trace timer, calls the optional
 * Observer's pre hook, hands the work to _interceptor, calls the Observer's post hook, and stops
 * the timer. The methods here hold no business logic: _interceptor produces every result, and
 * Observer only ever sees the arguments, never a returned value. Exceptions derived from
 * BaseException pass through unchanged. Any other exception raised inside a method is wrapped in
 * an AdministrationException before it leaves.
 */
using System;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Filter;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Search;
using BrariVan.Core.SystemLog;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.Configuration;
using BrariVan.Core.Localization;
using BrariVan.Core.Licensing;
using BrariVan.Core.Credential;
using BrariVan.Core.DirectoryImporter;

using BrariVan.Core.DAO;

using BrariVan.Core.BOM.Administration;

using BrariVan.Core.FileStorage;
using BrariVan.Core.Security;


    namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	public sealed partial class AdministrationLocal
		: Administration
	{
		/// <summary>
		/// Returns whatever _interceptor yields for gridKey. This layer does not check the key, and
		/// it does not supply a fallback view when the result is null.
		/// </summary>
		public override GridView GetDefaultGridView(DBSession dbSession, string gridKey)
		{
			// Starts as null so the variable is definitely assigned at the return. A null reaches
			// the caller only if _interceptor itself returns null, because an exception leaves the
			// method before the return.
			GridView result = null;
			try
			{
				// The stopwatch from TraceIn is passed to TraceOut at the end of the try. Since
				// TraceOut sits inside the try, a call that throws writes no trace-out entry.
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				// Observer is tested before each hook. With no observer set, the same path runs
				// with both hooks skipped.
				if (Observer != null)
					Observer.PreGetDefaultGridView(dbSession, gridKey);

				// All real work is delegated here. The pre hook has already run, so an observer
				// can react before any data is read.
				result = _interceptor.GetDefaultGridView(dbSession, gridKey);

				// The post hook runs only if _interceptor returned normally. It gets the original
				// arguments, not the result.
				if (Observer != null)
					Observer.PostGetDefaultGridView(dbSession, gridKey);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				// A bare throw keeps the original exception object and its stack trace, so
				// framework exceptions are not wrapped a second time.
				throw;
			}
			catch (Exception exp)
			{
				// Any other exception, whether from the observer, the interceptor or the logging
				// calls, is turned into an AdministrationException built from the original.
				throw new AdministrationException(exp);
			}

			return result;
		}

		/// <summary>
		/// Returns nothing, so success shows only as the absence of an exception. The post hook
		/// runs only after _interceptor has finished with o in the given session.
		/// </summary>
		public override void PersistGuidedTaskLog(DBSession session, GuidedTaskLog o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PrePersistGuidedTaskLog(session, o);

				// The object is passed by reference to the interceptor. Any changes it makes to o,
				// such as filling in values, are visible to the post hook and to the caller.
				_interceptor.PersistGuidedTaskLog(session, o);

				if (Observer != null)
					Observer.PostPersistGuidedTaskLog(session, o);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}
		}
		/// <summary>
		/// The id is typed as object and forwarded untouched, so any conversion or validation of
		/// its type is left to _interceptor.
		/// </summary>
		public override GuidedTaskLog GetGuidedTaskLog(DBSession session, object id)
		{
			GuidedTaskLog result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetGuidedTaskLog(session, id);

				result = _interceptor.GetGuidedTaskLog(session, id);

				if (Observer != null)
					Observer.PostGetGuidedTaskLog(session, id);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// technicianId is passed as is, with no range check, so zero or negative values reach the
		/// interceptor unchanged.
		/// </summary>
		public override GuidedTaskLogCollection GetGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
		{
			GuidedTaskLogCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetGuidedTaskLogsByTechnicianId(session, technicianId);

				result = _interceptor.GetGuidedTaskLogsByTechnicianId(session, technicianId);

				if (Observer != null)
					Observer.PostGetGuidedTaskLogsByTechnicianId(session, technicianId);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Differs from GetGuidedTaskLogsByTechnicianId only in the interceptor method and observer
		/// hooks it calls. Any difference in which logs come back is decided inside _interceptor.
		/// </summary>
		public override GuidedTaskLogCollection GetAllGuidedTaskLogsByTechnicianId(DBSession session, int technicianId)
		{
			GuidedTaskLogCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetAllGuidedTaskLogsByTechnicianId(session, technicianId);

				result = _interceptor.GetAllGuidedTaskLogsByTechnicianId(session, technicianId);

				if (Observer != null)
					Observer.PostGetAllGuidedTaskLogsByTechnicianId(session, technicianId);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Plain lookup by id. The overload below adds a locking flag and reports to a separate
		/// pair of observer hooks with three arguments.
		/// </summary>
		public override User GetUser(DBSession session, object id)
		{
            User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUser(session, id);

				result = _interceptor.GetUser(session, id);

				if (Observer != null)
					Observer.PostGetUser(session, id);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
        /// <summary>
        /// obtainLock is forwarded to both hooks as well as to the interceptor, so an observer can
        /// tell locking reads from plain ones.
        /// </summary>
        public override User GetUser(DBSession session, object id, bool obtainLock)
		{
            User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUser(session, id, obtainLock);

				// Whatever locking obtainLock triggers happens inside _interceptor. If a later
				// step throws, this method does not release it; UnlockUser is the separate call
				// that takes a User back.
				result = _interceptor.GetUser(session, id, obtainLock);

				if (Observer != null)
					Observer.PostGetUser(session, id, obtainLock);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns the UserInfo form for an id. Convert further down takes such an object and asks
		/// the interceptor for the matching User.
		/// </summary>
		public override UserInfo GetUserInfo(DBSession session, object id)
		{
			UserInfo result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUserInfo(session, id);

				result = _interceptor.GetUserInfo(session, id);

				if (Observer != null)
					Observer.PostGetUserInfo(session, id);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
        /// <summary>
        /// Returns a collection, unlike GetByDomainUser below, which returns a single User for the
        /// same kind of key. The observer hooks for the two are distinct.
        /// </summary>
        public override UserCollection FindByDomainUser(DBSession session, string domainuser)
		{
			UserCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindByDomainUser(session, domainuser);

				// An empty or null domainuser is not screened here; the interceptor alone decides
				// what such a search returns.
				result = _interceptor.FindByDomainUser(session, domainuser);

				if (Observer != null)
					Observer.PostFindByDomainUser(session, domainuser);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
        /// <summary>
        /// Single-result counterpart of FindByDomainUser. How several matches or no match are
        /// handled is left to the interceptor.
        /// </summary>
        public override User GetByDomainUser(DBSession session, string domainUser)
		{
            User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetByDomainUser(session, domainUser);

				result = _interceptor.GetByDomainUser(session, domainUser);

				if (Observer != null)
					Observer.PostGetByDomainUser(session, domainUser);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
        /// <summary>
        /// Looks up one User by SID string. FindBySID below returns every match as a collection
        /// instead.
        /// </summary>
        public override User GetUserBySID(DBSession session, string sid)
		{
			User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUserBySID(session, sid);

				result = _interceptor.GetUserBySID(session, sid);

				if (Observer != null)
					Observer.PostGetUserBySID(session, sid);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Collection form of the SID lookup. The result may be null or empty depending on what the
		/// interceptor returns; this wrapper does not normalize it.
		/// </summary>
		public override UserCollection FindBySID(DBSession session, string sid)
		{
			UserCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindBySID(session, sid);

				result = _interceptor.FindBySID(session, sid);

				if (Observer != null)
					Observer.PostFindBySID(session, sid);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// The conversion from UserInfo to User is done entirely by _interceptor. This method only
		/// adds tracing, observer hooks and exception wrapping.
		/// </summary>
		public override User Convert(DBSession session, UserInfo info)
		{
			User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreConvert(session, info);

				result = _interceptor.Convert(session, info);

				if (Observer != null)
					Observer.PostConvert(session, info);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Writes o through the interceptor within the caller's session. The pre hook can inspect
		/// or change o before the write happens.
		/// </summary>
		public override void PersistUser(DBSession session, User o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PrePersistUser(session, o);

				_interceptor.PersistUser(session, o);

				if (Observer != null)
					Observer.PostPersistUser(session, o);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}
		}
        /// <summary>
        /// The result has no initializer. The compiler accepts this because every path either
        /// assigns it in the try or leaves by throwing.
        /// </summary>
        public override bool UnlockUser(DBSession session, User lockableObject)
		{
			bool result;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreUnlockUser(session, lockableObject);

				// The boolean comes straight from the interceptor. This wrapper attaches no
				// meaning to true or false and does not retry.
				result = _interceptor.UnlockUser(session, lockableObject);

				if (Observer != null)
					Observer.PostUnlockUser(session, lockableObject);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns every user matching login as a collection. GetUserByLogin below is the
		/// single-result form.
		/// </summary>
		public override UserCollection FindUsersByLogin(DBSession session, string login)
		{
			UserCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindUsersByLogin(session, login);

				result = _interceptor.FindUsersByLogin(session, login);

				if (Observer != null)
					Observer.PostFindUsersByLogin(session, login);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Single-user lookup by login. Any handling of case or duplicate logins happens inside
		/// _interceptor.
		/// </summary>
		public override User GetUserByLogin(DBSession session, string login)
		{
            User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUserByLogin(session, login);

				result = _interceptor.GetUserByLogin(session, login);

				if (Observer != null)
					Observer.PostGetUserByLogin(session, login);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Looks up one user by full name. This layer does no trimming or normalization of
		/// fullName.
		/// </summary>
		public override User GetUserByFullName(DBSession session, string fullName)
		{
			User result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetUserByFullName(session, fullName);

				result = _interceptor.GetUserByFullName(session, fullName);

				if (Observer != null)
					Observer.PostGetUserByFullName(session, fullName);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Takes no filter, so the whole set comes from the interceptor in one call. The observer
		/// hooks receive only the session.
		/// </summary>
		public override UserCollection GetAllUsers(DBSession session)
		{
			UserCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetAllUsers(session);

				result = _interceptor.GetAllUsers(session);

				if (Observer != null)
					Observer.PostGetAllUsers(session);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns a count from the interceptor for the given user. A null user is passed straight
		/// through.
		/// </summary>
		public override int GetAssetCount(DBSession session, User user)
		{
			// Starts at 0 because int cannot be null. The caller sees 0 only when the interceptor
			// returns 0, since a failure throws instead.
			int result = 0;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetAssetCount(session, user);

				result = _interceptor.GetAssetCount(session, user);

				if (Observer != null)
					Observer.PostGetAssetCount(session, user);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// The technician lookups below mirror the user lookups above. Each one has its own pair of
		/// observer hooks and its own interceptor method.
		/// </summary>
		public override Technician GetTechnician(DBSession session, object id)
		{
			Technician result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnician(session, id);

				result = _interceptor.GetTechnician(session, id);

				if (Observer != null)
					Observer.PostGetTechnician(session, id);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns the TechnicianInfo form for an id, as GetUserInfo does for users.
		/// </summary>
		public override TechnicianInfo GetTechnicianInfo(DBSession session, object id)
		{
			TechnicianInfo result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianInfo(session, id);

				result = _interceptor.GetTechnicianInfo(session, id);

				if (Observer != null)
					Observer.PostGetTechnicianInfo(session, id);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Collection form of the domain-user lookup for technicians. GetTechnicianByDomainUser
		/// below returns a single object.
		/// </summary>
		public override TechnicianCollection FindTechniciansByDomainUser(DBSession session, string domainuser)
		{
			TechnicianCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindTechniciansByDomainUser(session, domainuser);

				result = _interceptor.FindTechniciansByDomainUser(session, domainuser);

				if (Observer != null)
					Observer.PostFindTechniciansByDomainUser(session, domainuser);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Single-technician lookup by domain user. Which match wins when there are several is
		/// decided inside the interceptor.
		/// </summary>
		public override Technician GetTechnicianByDomainUser(DBSession session, string domainUser)
		{
			Technician result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianByDomainUser(session, domainUser);

				result = _interceptor.GetTechnicianByDomainUser(session, domainUser);

				if (Observer != null)
					Observer.PostGetTechnicianByDomainUser(session, domainUser);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// One technician by SID. FindTechniciansBySID below returns every match.
		/// </summary>
		public override Technician GetTechnicianBySID(DBSession session, string sid)
		{
			Technician result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianBySID(session, sid);

				result = _interceptor.GetTechnicianBySID(session, sid);

				if (Observer != null)
					Observer.PostGetTechnicianBySID(session, sid);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Collection form of the technician SID lookup, with no post-processing of an empty or
		/// null result.
		/// </summary>
		public override TechnicianCollection FindTechniciansBySID(DBSession session, string sid)
		{
			TechnicianCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindTechniciansBySID(session, sid);

				result = _interceptor.FindTechniciansBySID(session, sid);

				if (Observer != null)
					Observer.PostFindTechniciansBySID(session, sid);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// One technician by name. FindTechniciansByName and FindTechnicianInfosByName below cover
		/// the multi-result cases.
		/// </summary>
		public override Technician GetTechnicianByName(DBSession session, string name)
		{
			Technician result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianByName(session, name);

				result = _interceptor.GetTechnicianByName(session, name);

				if (Observer != null)
					Observer.PostGetTechnicianByName(session, name);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// One technician by login, forwarded unchanged to the interceptor.
		/// </summary>
		public override Technician GetTechnicianByLogin(DBSession session, string login)
		{
			Technician result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianByLogin(session, login);

				result = _interceptor.GetTechnicianByLogin(session, login);

				if (Observer != null)
					Observer.PostGetTechnicianByLogin(session, login);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns lightweight TechnicianInfo items rather than full Technician objects for the
		/// name search.
		/// </summary>
		public override TechnicianInfoCollection FindTechnicianInfosByName(DBSession session, string name)
		{
			TechnicianInfoCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindTechnicianInfosByName(session, name);

				result = _interceptor.FindTechnicianInfosByName(session, name);

				if (Observer != null)
					Observer.PostFindTechnicianInfosByName(session, name);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// The Info counterpart of GetTechnicianByLogin, with its own observer hooks.
		/// </summary>
		public override TechnicianInfo GetTechnicianInfoByLogin(DBSession session, string login)
		{
			TechnicianInfo result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetTechnicianInfoByLogin(session, login);

				result = _interceptor.GetTechnicianInfoByLogin(session, login);

				if (Observer != null)
					Observer.PostGetTechnicianInfoByLogin(session, login);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Returns full Technician objects for a name search. FindTechnicianInfosByName answers the
		/// same query with Info objects.
		/// </summary>
		public override TechnicianCollection FindTechniciansByName(DBSession session, string name)
		{
			TechnicianCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindTechniciansByName(session, name);

				result = _interceptor.FindTechniciansByName(session, name);

				if (Observer != null)
					Observer.PostFindTechniciansByName(session, name);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Collection form of the login lookup for technicians, matching FindUsersByLogin for
		/// users.
		/// </summary>
		public override TechnicianCollection FindTechniciansByLogin(DBSession session, string login)
		{
			TechnicianCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreFindTechniciansByLogin(session, login);

				result = _interceptor.FindTechniciansByLogin(session, login);

				if (Observer != null)
					Observer.PostFindTechniciansByLogin(session, login);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
		/// <summary>
		/// Unfiltered list of technicians from the interceptor. As with GetAllUsers, the hooks see
		/// only the session.
		/// </summary>
		public override TechnicianCollection GetAllTechnicians(DBSession session)
		{
			TechnicianCollection result = null;
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);

				if (Observer != null)
					Observer.PreGetAllTechnicians(session);

				result = _interceptor.GetAllTechnicians(session);

				if (Observer != null)
					Observer.PostGetAllTechnicians(session);

				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw;
			}
			catch (Exception exp)
			{
				throw new AdministrationException(exp);
			}

			return result;
		}
	}
}
