/*
 * Passes administration requests for the numbered user lookup types and for announcements through
 * one fixed wrapper, then hands each to the _interceptor object that does the work. Every method
 * follows the same steps. It opens a trace with Log.TraceIn and calls the optional Observer's Pre
 * hook. It then delegates with the same arguments, calls the matching Post hook, closes the trace
 * with Log.TraceOut and returns the delegate's result unchanged. Exceptions deriving from the
 * framework's BaseException pass through as they are, and any other exception is wrapped in an
 * AdministrationException, so callers only ever see framework exceptions from these methods.
 */
using System;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	/// <summary>
	/// A business delegator which also trace the flow of the service request. It is for the service tier to delegate all requests to the business tier.
	/// </summary>
	public sealed partial class AdministrationLocal : Administration
	{
		#region UserLookup4
		/// <summary>
		/// The Pre hook runs before the delete reaches the interceptor, and the Post hook runs only
		/// after the interceptor returns without throwing. An observer therefore sees Post only for
		/// deletes that completed. If the interceptor throws, neither the Post hook nor TraceOut
		/// runs.
		/// </summary>
		public override void DeleteUserLookup4(DBSession session, UserLookup4 o)
		{
			try
			{
				// The value from TraceIn is handed back to TraceOut at the end. TraceOut sits
				// inside the try rather than in a finally, so a failing call leaves this trace
				// unclosed.
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				// Observer may be null, and each call site tests it so the wrapper works with no
				// observer attached. An exception thrown by a hook is caught below like any other
				// failure and aborts the request.
				if (Observer != null) { Observer.PreDeleteUserLookup4(session,o); }
				_interceptor.DeleteUserLookup4(session,o);
				if (Observer != null) { Observer.PostDeleteUserLookup4(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				// A bare throw keeps the original exception object and its stack trace. An error
				// already expressed as a framework exception by a deeper layer is therefore not
				// wrapped a second time.
				throw;
			}
			catch (Exception e)
			{
				// Any other failure, whether from the interceptor or from an observer hook, is
				// replaced by an AdministrationException built from it. The same two catch clauses
				// close every method, so changing the error policy means changing each copy.
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// udfName goes unchanged to the Pre hook, the interceptor and the Post hook. Nothing here
		/// checks it for null or empty, so the interceptor alone decides what such names return.
		/// </summary>
		public override UserLookup4Collection FindUserLookup4ByName(DBSession session, string udfName)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreFindUserLookup4ByName(session,udfName); }
				UserLookup4Collection result = _interceptor.FindUserLookup4ByName(session,udfName);
				// The Post hook is given the inputs, not the collection, so an observer can
				// neither inspect nor replace what this method returns.
				if (Observer != null) { Observer.PostFindUserLookup4ByName(session,udfName); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		#endregion

		#region UserLookup5
		/// <summary>
		/// Whatever the interceptor yields, including null or an empty collection, is returned as
		/// the same reference, without filtering or copying here.
		/// </summary>
		public override UserLookup5InfoCollection GetAllUserLookup5Infos(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllUserLookup5Infos(session); }
				UserLookup5InfoCollection result = _interceptor.GetAllUserLookup5Infos(session);
				if (Observer != null) { Observer.PostGetAllUserLookup5Infos(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The id is typed object and passed through untouched. The interceptor alone decides which
		/// key types are accepted and what comes back for an id that matches nothing.
		/// </summary>
		public override UserLookup5Info GetUserLookup5Info(DBSession session, object id)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup5Info(session,id); }
				UserLookup5Info result = _interceptor.GetUserLookup5Info(session,id);
				if (Observer != null) { Observer.PostGetUserLookup5Info(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// This is one of several Convert overloads that differ only in the info type. The compiler
		/// picks the overload from the static type of the argument, so a caller holding the info as
		/// a base or object reference may not reach this one. The same binding rule applies to the
		/// PreConvert and PostConvert calls on the observer.
		/// </summary>
		public override UserLookup5 Convert(DBSession session, UserLookup5Info info)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreConvert(session,info); }
				UserLookup5 result = _interceptor.Convert(session,info);
				if (Observer != null) { Observer.PostConvert(session,info); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The caller's session is used as given. This wrapper opens no transaction and commits
		/// nothing itself, so the persist is scoped by whatever that session already carries.
		/// </summary>
		public override void PersistUserLookup5(DBSession session, UserLookup5 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PrePersistUserLookup5(session,o); }
				_interceptor.PersistUserLookup5(session,o);
				if (Observer != null) { Observer.PostPersistUserLookup5(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// Returns a UserLookup5 rather than the UserLookup5Info of GetUserLookup5Info. Convert is
		/// the route from the latter type to this one when only the info is at hand.
		/// </summary>
		public override UserLookup5 GetUserLookup5(DBSession session, object id)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup5(session,id); }
				UserLookup5 result = _interceptor.GetUserLookup5(session,id);
				if (Observer != null) { Observer.PostGetUserLookup5(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// As with the other deletes, a failure skips the Post hook, so observers cannot assume
		/// every Pre call is followed by a Post call.
		/// </summary>
		public override void DeleteUserLookup5(DBSession session, UserLookup5 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreDeleteUserLookup5(session,o); }
				_interceptor.DeleteUserLookup5(session,o);
				if (Observer != null) { Observer.PostDeleteUserLookup5(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The name search mirrors FindUserLookup4ByName, with udfName reaching the interceptor
		/// unchanged and the resulting collection returned as is.
		/// </summary>
		public override UserLookup5Collection FindUserLookup5ByName(DBSession session, string udfName)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreFindUserLookup5ByName(session,udfName); }
				UserLookup5Collection result = _interceptor.FindUserLookup5ByName(session,udfName);
				if (Observer != null) { Observer.PostFindUserLookup5ByName(session,udfName); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		#endregion

		#region UserLookup6
		/// <summary>
		/// The lookup 6, 7 and 8 sections repeat the lookup 5 section member for member, with only
		/// the types and hook names changed. Any change to the wrapper steps has to be made in each
		/// copy to keep them consistent.
		/// </summary>
		public override UserLookup6InfoCollection GetAllUserLookup6Infos(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllUserLookup6Infos(session); }
				UserLookup6InfoCollection result = _interceptor.GetAllUserLookup6Infos(session);
				if (Observer != null) { Observer.PostGetAllUserLookup6Infos(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup6Info(session,id); }
				UserLookup6Info result = _interceptor.GetUserLookup6Info(session,id);
				if (Observer != null) { Observer.PostGetUserLookup6Info(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// Worked case: a caller passing a UserLookup6Info binds here, not to the UserLookup5
		/// overload. The interceptor call below then returns a UserLookup6, and the observer calls
		/// bind to whichever PreConvert and PostConvert overload best matches UserLookup6Info.
		/// </summary>
		public override UserLookup6 Convert(DBSession session, UserLookup6Info info)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreConvert(session,info); }
				UserLookup6 result = _interceptor.Convert(session,info);
				if (Observer != null) { Observer.PostConvert(session,info); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The Pre hook sees the object before the interceptor persists it. Any change a hook makes
		/// to o is therefore what gets persisted.
		/// </summary>
		public override void PersistUserLookup6(DBSession session, UserLookup6 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PrePersistUserLookup6(session,o); }
				_interceptor.PersistUserLookup6(session,o);
				if (Observer != null) { Observer.PostPersistUserLookup6(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup6(session,id); }
				UserLookup6 result = _interceptor.GetUserLookup6(session,id);
				if (Observer != null) { Observer.PostGetUserLookup6(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				// Timing starts before the Pre hook and ends after the Post hook, so the traced
				// duration includes the observer's work as well as the delete itself.
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreDeleteUserLookup6(session,o); }
				_interceptor.DeleteUserLookup6(session,o);
				if (Observer != null) { Observer.PostDeleteUserLookup6(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreFindUserLookup6ByName(session,udfName); }
				UserLookup6Collection result = _interceptor.FindUserLookup6ByName(session,udfName);
				if (Observer != null) { Observer.PostFindUserLookup6ByName(session,udfName); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		#endregion
			
		#region UserLookup7
		/// <summary>
		/// The lookup 7 members use the same steps; a null result from the interceptor is returned
		/// to the caller without complaint.
		/// </summary>
		public override UserLookup7InfoCollection GetAllUserLookup7Infos(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllUserLookup7Infos(session); }
				UserLookup7InfoCollection result = _interceptor.GetAllUserLookup7Infos(session);
				if (Observer != null) { Observer.PostGetAllUserLookup7Infos(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup7Info(session,id); }
				UserLookup7Info result = _interceptor.GetUserLookup7Info(session,id);
				if (Observer != null) { Observer.PostGetUserLookup7Info(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// Overload binding follows the static type of info: only an argument typed as
		/// UserLookup7Info reaches this method.
		/// </summary>
		public override UserLookup7 Convert(DBSession session, UserLookup7Info info)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreConvert(session,info); }
				UserLookup7 result = _interceptor.Convert(session,info);
				if (Observer != null) { Observer.PostConvert(session,info); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The Post hook runs after the interceptor returns, so a failure in it makes the caller
		/// see an AdministrationException even though the persist already went through.
		/// </summary>
		public override void PersistUserLookup7(DBSession session, UserLookup7 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PrePersistUserLookup7(session,o); }
				_interceptor.PersistUserLookup7(session,o);
				if (Observer != null) { Observer.PostPersistUserLookup7(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup7(session,id); }
				UserLookup7 result = _interceptor.GetUserLookup7(session,id);
				if (Observer != null) { Observer.PostGetUserLookup7(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// If the Pre hook throws, the interceptor is never called, so an observer can block the
		/// delete by throwing.
		/// </summary>
		public override void DeleteUserLookup7(DBSession session, UserLookup7 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreDeleteUserLookup7(session,o); }
				_interceptor.DeleteUserLookup7(session,o);
				if (Observer != null) { Observer.PostDeleteUserLookup7(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreFindUserLookup7ByName(session,udfName); }
				UserLookup7Collection result = _interceptor.FindUserLookup7ByName(session,udfName);
				if (Observer != null) { Observer.PostFindUserLookup7ByName(session,udfName); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		#endregion

		#region UserLookup8
		/// <summary>
		/// The lookup 8 members follow the same steps as the earlier lookup sections.
		/// </summary>
		public override UserLookup8InfoCollection GetAllUserLookup8Infos(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllUserLookup8Infos(session); }
				UserLookup8InfoCollection result = _interceptor.GetAllUserLookup8Infos(session);
				if (Observer != null) { Observer.PostGetAllUserLookup8Infos(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup8Info(session,id); }
				UserLookup8Info result = _interceptor.GetUserLookup8Info(session,id);
				if (Observer != null) { Observer.PostGetUserLookup8Info(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// This is the last of the Convert overloads in the lookup sections. Adding another info
		/// type means adding one more overload of the same shape.
		/// </summary>
		public override UserLookup8 Convert(DBSession session, UserLookup8Info info)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreConvert(session,info); }
				UserLookup8 result = _interceptor.Convert(session,info);
				if (Observer != null) { Observer.PostConvert(session,info); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PrePersistUserLookup8(session,o); }
				_interceptor.PersistUserLookup8(session,o);
				if (Observer != null) { Observer.PostPersistUserLookup8(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetUserLookup8(session,id); }
				UserLookup8 result = _interceptor.GetUserLookup8(session,id);
				if (Observer != null) { Observer.PostGetUserLookup8(session,id); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// The object is passed by reference to the hooks and the interceptor. Nothing here copies
		/// it or checks it for null before the interceptor sees it.
		/// </summary>
		public override void DeleteUserLookup8(DBSession session, UserLookup8 o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreDeleteUserLookup8(session,o); }
				_interceptor.DeleteUserLookup8(session,o);
				if (Observer != null) { Observer.PostDeleteUserLookup8(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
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
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreFindUserLookup8ByName(session,udfName); }
				UserLookup8Collection result = _interceptor.FindUserLookup8ByName(session,udfName);
				if (Observer != null) { Observer.PostFindUserLookup8ByName(session,udfName); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		#endregion
			
			
		#region Announcement
		/// <summary>
		/// The interceptor's result comes back typed as object and is returned without cast or
		/// check. The Post hook is called with the inputs only, so an observer cannot read the
		/// created result through this wrapper.
		/// </summary>
		public override object CreateAnnouncement(DBSession session, Announcement o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreCreateAnnouncement(session,o); }
				object result = _interceptor.CreateAnnouncement(session,o);
				if (Observer != null) { Observer.PostCreateAnnouncement(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// Deletes an announcement with the same hook order as the lookup deletes. A failure in the
		/// interceptor leaves the Post hook uncalled.
		/// </summary>
		public override void DeleteAnnouncement(DBSession session, Announcement o)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreDeleteAnnouncement(session,o); }
				_interceptor.DeleteAnnouncement(session,o);
				if (Observer != null) { Observer.PostDeleteAnnouncement(session,o); }
				Log.TraceOut(ServiceLoggingCategory, watch);
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// Returns the interceptor's announcement collection as is. Any ordering or filtering it
		/// has is applied in the interceptor, not here.
		/// </summary>
		public override AnnouncementCollection GetAllAnnouncements(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllAnnouncements(session); }
				AnnouncementCollection result = _interceptor.GetAllAnnouncements(session);
				if (Observer != null) { Observer.PostGetAllAnnouncements(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}
		}
		
		/// <summary>
		/// This differs from GetAllAnnouncements only in which interceptor method and observer
		/// hooks it calls. Any selection of self-service items is made by the interceptor.
		/// </summary>
		public override AnnouncementCollection GetAllSelfServiceAnnouncements(DBSession session)
		{
			try
			{
				Stopwatch watch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null) { Observer.PreGetAllSelfServiceAnnouncements(session); }
				AnnouncementCollection result = _interceptor.GetAllSelfServiceAnnouncements(session);
				if (Observer != null) { Observer.PostGetAllSelfServiceAnnouncements(session); }
				Log.TraceOut(ServiceLoggingCategory, watch);
				return result;
			}
			catch (BrariVan.Framework.ErrorHandling.BaseException)
			{
				throw;
			}
			catch (Exception e)
			{
				// As in every method here, a non-framework error becomes an
				// AdministrationException, and the Post hook and TraceOut are skipped for this
				// request.
				throw new AdministrationException(e);
			}
		}
		#endregion
	}
}
