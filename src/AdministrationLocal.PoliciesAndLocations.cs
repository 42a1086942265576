/*
 * Forwards administration requests for technicians, policies, locations and vendors to the
 * _interceptor object, wrapping every call in the same shell. Each method opens a trace with
 * Log.TraceIn and calls the matching Pre hook on Observer when one is set. It then delegates to
 * _interceptor with the same arguments, calls the matching Post hook, closes the trace with
 * Log.TraceOut and returns the interceptor's result unchanged. Observer and _interceptor are state
 * shared across the partial class and are read afresh on every call. A BaseException passes
 * through untouched and any other exception is wrapped in an AdministrationException, so every
 * exception that leaves these methods is one of those two kinds.
 */
using System;
using System.Resources;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.ChangeManagement;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.FileStorage;

using BrariVan.Business.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.Cache;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	public sealed partial class AdministrationLocal: Administration
	{
		/// <summary>
		/// Returns whatever collection the interceptor produces, null included; this layer adds no
		/// filtering, caching or null check of its own.
		/// </summary>
		public override TechnicianCollection GetAllLoggedInTechnicians(DBSession session)
		{
			try
			{
				// The stopwatch from TraceIn is handed back to TraceOut at the end so the trace
				// can cover this call. TraceOut is only reached on the success path, so a call
				// that throws gets no closing trace entry from this method.
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				// Observer is optional, and with it null the method is a plain timed delegation.
				// The Pre hook runs before any work, so an exception it raises stops the call
				// before _interceptor is touched and is rethrown or wrapped like any other.
				if (Observer != null)
				{
					Observer.PreGetAllLoggedInTechnicians(session);
				}
				// The interceptor does the real work here, and its return value is held unchanged
				// until the trace is closed.
				TechnicianCollection __result = _interceptor.GetAllLoggedInTechnicians(session);
				// Observer is tested again rather than cached in a local, so the Post hook uses
				// whatever Observer holds at this point. The Post hook gets the same arguments as
				// the Pre hook and never sees __result. It only runs when the interceptor returned
				// normally.
				if (Observer != null)
				{
					Observer.PostGetAllLoggedInTechnicians(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				// A bare throw keeps the original stack trace, so a BaseException raised by the
				// observer, the interceptor or the logging calls reaches the caller as it was, not
				// wrapped a second time.
				throw ;
			}
			catch (Exception e)
			{
				// Every other exception type, for example an InvalidOperationException thrown deep
				// inside the interceptor, is replaced by a new AdministrationException built from
				// e. Callers therefore only need to handle BaseException and
				// AdministrationException.
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Same shell as the technician query above, but it returns the info collection rather than
		/// full Technician objects. Turning an info into a full object is done by the Convert
		/// overload that follows.
		/// </summary>
		public override TechnicianInfoCollection GetAllTechnicianInfos(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllTechnicianInfos(session);
				}
				TechnicianInfoCollection __result = _interceptor.GetAllTechnicianInfos(session);
				if (Observer != null)
				{
					Observer.PostGetAllTechnicianInfos(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Convert is overloaded on the type of info, and C# picks the overload from the static
		/// type at compile time. A TechnicianInfo argument binds here, and PreConvert and
		/// PostConvert on Observer are chosen the same way, so each overload reaches its own pair
		/// of hooks.
		/// </summary>
		public override Technician Convert(DBSession session, TechnicianInfo info)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreConvert(session, info);
				}
				Technician __result = _interceptor.Convert(session, info);
				if (Observer != null)
				{
					Observer.PostConvert(session, info);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns the value the interceptor yields for the new policy, typed only as object; this
		/// layer neither inspects nor converts it.
		/// </summary>
		public override object CreatePolicy(DBSession session, Policy o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreCreatePolicy(session, o);
				}
				// If the interceptor throws, the Post hook below is skipped, so observers only see
				// PostCreatePolicy for creations that returned.
				object __result = _interceptor.CreatePolicy(session, o);
				if (Observer != null)
				{
					Observer.PostCreatePolicy(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// There is no result to return, so success is simply reaching TraceOut, and a caller
		/// learns of failure only through the two exception paths below.
		/// </summary>
		public override void UpdatePolicy(DBSession session, Policy o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreUpdatePolicy(session, o);
				}
				_interceptor.UpdatePolicy(session, o);
				if (Observer != null)
				{
					Observer.PostUpdatePolicy(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// The policy object goes to both hooks and the interceptor as given. A null o is not
		/// checked here, so how it is handled depends on the interceptor and observer.
		/// </summary>
		public override void DeletePolicy(DBSession session, Policy o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreDeletePolicy(session, o);
				}
				_interceptor.DeletePolicy(session, o);
				if (Observer != null)
				{
					Observer.PostDeletePolicy(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Lookup by id typed as object. A call like GetPolicy(session, "Default") binds to the
		/// string overload below at compile time, because string is the more specific match. To
		/// reach this id lookup with a string key, the caller must pass (object)key.
		/// </summary>
		public override Policy GetPolicy(DBSession session, object id)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					// The hook overload is also chosen by static type, so the object-typed id
					// selects the object overload of PreGetPolicy and PostGetPolicy.
					Observer.PreGetPolicy(session, id);
				}
				Policy __result = _interceptor.GetPolicy(session, id);
				if (Observer != null)
				{
					Observer.PostGetPolicy(session, id);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Lookup by name. Because name is typed string, the observer's string overloads of
		/// PreGetPolicy and PostGetPolicy run rather than the id ones.
		/// </summary>
		public override Policy GetPolicy(DBSession session, string name)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetPolicy(session, name);
				}
				Policy __result = _interceptor.GetPolicy(session, name);
				if (Observer != null)
				{
					Observer.PostGetPolicy(session, name);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns the interceptor's collection of public policies unchanged; which policies count
		/// as public is decided entirely by the interceptor.
		/// </summary>
		public override PolicyCollection GetAllPublicPolicies(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllPublicPolicies(session);
				}
				PolicyCollection __result = _interceptor.GetAllPublicPolicies(session);
				if (Observer != null)
				{
					Observer.PostGetAllPublicPolicies(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Persist is a separate entry point from Create and Update, with its own PrePersistPolicy
		/// and PostPersistPolicy hooks. Observers watching creations or updates will not be
		/// notified by this call.
		/// </summary>
		public override void PersistPolicy(DBSession session, Policy o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PrePersistPolicy(session, o);
				}
				_interceptor.PersistPolicy(session, o);
				if (Observer != null)
				{
					Observer.PostPersistPolicy(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Takes no key; whatever the interceptor treats as the default policy, or null, is passed
		/// straight back.
		/// </summary>
		public override Policy GetDefaultPolicy(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetDefaultPolicy(session);
				}
				Policy __result = _interceptor.GetDefaultPolicy(session);
				if (Observer != null)
				{
					Observer.PostGetDefaultPolicy(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns a collection rather than a single policy, so a name that several policies match
		/// can yield several entries. The matching rules belong to the interceptor.
		/// </summary>
		public override PolicyCollection FindPoliciesByName(DBSession session, string name)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreFindPoliciesByName(session, name);
				}
				PolicyCollection __result = _interceptor.FindPoliciesByName(session, name);
				if (Observer != null)
				{
					Observer.PostFindPoliciesByName(session, name);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// The info counterpart of GetPolicy by id. The same overload rule applies: only an
		/// argument whose static type is object, not string, binds here.
		/// </summary>
		public override PolicyInfo GetPolicyInfo(DBSession session, object id)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetPolicyInfo(session, id);
				}
				PolicyInfo __result = _interceptor.GetPolicyInfo(session, id);
				if (Observer != null)
				{
					Observer.PostGetPolicyInfo(session, id);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// A PolicyInfo argument selects this Convert overload, and with it the PolicyInfo
		/// overloads of the observer's PreConvert and PostConvert.
		/// </summary>
		public override Policy Convert(DBSession session, PolicyInfo info)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreConvert(session, info);
				}
				// The converted Policy comes from the interceptor. This method only times and
				// observes the call and does not change the result.
				Policy __result = _interceptor.Convert(session, info);
				if (Observer != null)
				{
					Observer.PostConvert(session, info);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns every policy info the interceptor yields. An empty collection and null are both
		/// passed through as they come.
		/// </summary>
		public override PolicyInfoCollection GetAllPolicyInfos(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllPolicyInfos(session);
				}
				PolicyInfoCollection __result = _interceptor.GetAllPolicyInfos(session);
				if (Observer != null)
				{
					Observer.PostGetAllPolicyInfos(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Info-level twin of FindPoliciesByName, with the same pass-through of name to the hooks
		/// and the interceptor.
		/// </summary>
		public override PolicyInfoCollection FindPolicyInfosByName(DBSession session, string name)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreFindPolicyInfosByName(session, name);
				}
				PolicyInfoCollection __result = _interceptor.FindPolicyInfosByName(session, name);
				if (Observer != null)
				{
					Observer.PostFindPolicyInfosByName(session, name);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Info-level twin of GetDefaultPolicy, with its own observer hooks, so observers can tell
		/// which of the two forms was requested.
		/// </summary>
		public override PolicyInfo GetDefaultPolicyInfo(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetDefaultPolicyInfo(session);
				}
				PolicyInfo __result = _interceptor.GetDefaultPolicyInfo(session);
				if (Observer != null)
				{
					Observer.PostGetDefaultPolicyInfo(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Info-level twin of GetAllPublicPolicies, returned as given by the interceptor.
		/// </summary>
		public override PolicyInfoCollection GetAllPublicPolicyInfos(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllPublicPolicyInfos(session);
				}
				PolicyInfoCollection __result = _interceptor.GetAllPublicPolicyInfos(session);
				if (Observer != null)
				{
					Observer.PostGetAllPublicPolicyInfos(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// A string name binds here rather than to the object-id overload of GetPolicyInfo, and the
		/// observer's string overloads run with it.
		/// </summary>
		public override PolicyInfo GetPolicyInfo(DBSession session, string name)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetPolicyInfo(session, name);
				}
				PolicyInfo __result = _interceptor.GetPolicyInfo(session, name);
				if (Observer != null)
				{
					Observer.PostGetPolicyInfo(session, name);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns the interceptor's value for the new location as a plain object, just as
		/// CreatePolicy does for policies.
		/// </summary>
		public override object CreateLocation(DBSession session, Location o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreCreateLocation(session, o);
				}
				// Any non-BaseException failure while creating the location surfaces to the caller
				// as an AdministrationException, and PostCreateLocation is then not called.
				object __result = _interceptor.CreateLocation(session, o);
				if (Observer != null)
				{
					Observer.PostCreateLocation(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Void update, so the only visible outcome is a normal return or one of the two exception
		/// kinds.
		/// </summary>
		public override void UpdateLocation(DBSession session, Location o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreUpdateLocation(session, o);
				}
				_interceptor.UpdateLocation(session, o);
				if (Observer != null)
				{
					Observer.PostUpdateLocation(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Deletion is passed on as given. If the interceptor fails, the Post hook is skipped and
		/// observers see only PreDeleteLocation for this call.
		/// </summary>
		public override void DeleteLocation(DBSession session, Location o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreDeleteLocation(session, o);
				}
				_interceptor.DeleteLocation(session, o);
				if (Observer != null)
				{
					Observer.PostDeleteLocation(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Lookup by id typed as object. A string argument goes to the name overload further down
		/// unless it is cast to object.
		/// </summary>
		public override Location GetLocation(DBSession session, object id)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetLocation(session, id);
				}
				Location __result = _interceptor.GetLocation(session, id);
				if (Observer != null)
				{
					Observer.PostGetLocation(session, id);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Returns the lighter info form for an id. To get the full Location from it, use the
		/// LocationInfo overload of Convert.
		/// </summary>
		public override LocationInfo GetLocationInfo(DBSession session, object id)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetLocationInfo(session, id);
				}
				LocationInfo __result = _interceptor.GetLocationInfo(session, id);
				if (Observer != null)
				{
					Observer.PostGetLocationInfo(session, id);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Name lookup of a single location. Whether a missing name yields null or an exception is
		/// left to the interceptor.
		/// </summary>
		public override Location GetLocation(DBSession session, string name)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetLocation(session, name);
				}
				Location __result = _interceptor.GetLocation(session, name);
				if (Observer != null)
				{
					Observer.PostGetLocation(session, name);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Full Location objects for every location, straight from the interceptor.
		/// </summary>
		public override LocationCollection GetAllLocations(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllLocations(session);
				}
				LocationCollection __result = _interceptor.GetAllLocations(session);
				if (Observer != null)
				{
					Observer.PostGetAllLocations(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Info form of GetAllLocations, with separate observer hooks.
		/// </summary>
		public override LocationInfoCollection GetAllLocationInfos(DBSession session)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetAllLocationInfos(session);
				}
				LocationInfoCollection __result = _interceptor.GetAllLocationInfos(session);
				if (Observer != null)
				{
					Observer.PostGetAllLocationInfos(session);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// The LocationInfo overload of Convert. Static typing of info sends the observer to its
		/// matching PreConvert and PostConvert overloads.
		/// </summary>
		public override Location Convert(DBSession session, LocationInfo info)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreConvert(session, info);
				}
				Location __result = _interceptor.Convert(session, info);
				if (Observer != null)
				{
					Observer.PostConvert(session, info);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Persist path for locations, kept apart from Create and Update with its own hooks, just
		/// like PersistPolicy.
		/// </summary>
		public override void PersistLocation(DBSession session, Location o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PrePersistLocation(session, o);
				}
				_interceptor.PersistLocation(session, o);
				if (Observer != null)
				{
					Observer.PostPersistLocation(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// The parameter is called locationName but follows the same path as name elsewhere. It
		/// goes unchanged to both hooks and the interceptor, and the result is a collection that
		/// can hold several locations.
		/// </summary>
		public override LocationCollection FindLocationsByName(DBSession session, string locationName)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreFindLocationsByName(session, locationName);
				}
				LocationCollection __result = _interceptor.FindLocationsByName(session, locationName);
				if (Observer != null)
				{
					Observer.PostFindLocationsByName(session, locationName);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Vendor creation returns the interceptor's value as object, like the policy and location
		/// creators.
		/// </summary>
		public override object CreateVendor(DBSession session, Vendor o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreCreateVendor(session, o);
				}
				object __result = _interceptor.CreateVendor(session, o);
				if (Observer != null)
				{
					Observer.PostCreateVendor(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Vendor persist path, separate from CreateVendor and UpdateVendor, with its own Pre and
		/// Post hooks.
		/// </summary>
		public override void PersistVendor(DBSession session, Vendor o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PrePersistVendor(session, o);
				}
				// Nothing is returned, and only the interceptor's completing normally lets
				// PostPersistVendor run.
				_interceptor.PersistVendor(session, o);
				if (Observer != null)
				{
					Observer.PostPersistVendor(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Void vendor update. A failure in either hook, as well as in the interceptor, ends the
		/// call through the catch blocks below.
		/// </summary>
		public override void UpdateVendor(DBSession session, Vendor o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreUpdateVendor(session, o);
				}
				_interceptor.UpdateVendor(session, o);
				if (Observer != null)
				{
					Observer.PostUpdateVendor(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Vendor deletion follows the shell used for policies and locations. Observer is re-read
		/// before the Post hook, and BaseException passes through unwrapped.
		/// </summary>
		public override void DeleteVendor(DBSession session, Vendor o)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreDeleteVendor(session, o);
				}
				_interceptor.DeleteVendor(session, o);
				if (Observer != null)
				{
					Observer.PostDeleteVendor(session, o);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				throw new AdministrationException(e);
			}

		}

		/// <summary>
		/// Only an id typed as object is accepted; no name lookup is offered for vendors here.
		/// </summary>
		public override Vendor GetVendor(DBSession session, object id)
		{
			try
			{
				Stopwatch sw = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null)
				{
					Observer.PreGetVendor(session, id);
				}
				// The fetched Vendor, null included, is returned exactly as the interceptor
				// produced it, after PostGetVendor and TraceOut have run.
				Vendor __result = _interceptor.GetVendor(session, id);
				if (Observer != null)
				{
					Observer.PostGetVendor(session, id);
				}
					
				Log.TraceOut(ServiceLoggingCategory, sw);

				return __result;
			}
			catch (BaseException)
			{
				throw ;
			}
			catch (Exception e)
			{
				// Wrapping keeps the contract the same across all the methods above: callers of
				// any of them handle just BaseException and AdministrationException.
				throw new AdministrationException(e);
			}

		}

	}
}
