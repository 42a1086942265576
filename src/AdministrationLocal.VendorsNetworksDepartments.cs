/*
 * Passes vendor, network, department and department-number requests through to _interceptor,
 * adding trace logging, optional observer notifications and exception translation around each one.
 * Every method uses the same order: open a trace with Log.TraceIn, call the Pre hook on Observer
 * if it is set, make the matching _interceptor call, call the Post hook, close the trace with
 * Log.TraceOut, and return the result. The only state the methods share is the Observer and
 * _interceptor members of the class and the ServiceLoggingCategory used for logging. BaseException
 * errors pass through unchanged, and any other exception is wrapped in AdministrationException.
 */
using System;
using System.Text;
using System.Security.Principal;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Localization;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.Search;
using BrariVan.Core.Licensing;
using BrariVan.Core.Configuration;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Security;
using BrariVan.Core.FileStorage;
using BrariVan.Business.Administration;
using BrariVan.Business.ChangeManagement;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	/// <summary>
	/// <P>
	/// Responsible for executing the local implementation of all methods for the Administration.
	/// It is also responsible for calling the handlers for generation of events.
	/// </P>
	/// </summary>
	public sealed partial class AdministrationLocal : Administration
	{
		/// <summary>
		/// Looks up a vendor info by id. The id is typed as object and is not checked here, so the
		/// hooks and the interceptor receive exactly what the caller passed.
		/// </summary>
		public override VendorInfo GetVendorInfo(DBSession session, object id)
		{
			try 
			{
				// TraceOut is given this same Stopwatch later, which pairs the exit trace with
				// this entry under the same ServiceLoggingCategory.
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				// Observer is optional. When it is null, the notifications are skipped, but the
				// tracing and the interceptor call still happen.
				if (Observer != null) 
				{
					Observer.PreGetVendorInfo(session, id);
				}

				// The call goes through _interceptor rather than being handled here. Whatever
				// _interceptor is set to receives every request after the pre-notification.
				VendorInfo ret = _interceptor.GetVendorInfo(session, id);

				// This is reached only if the interceptor call returns. If it throws, control goes
				// straight to the catch blocks and neither the Post hook nor TraceOut runs. The
				// hook receives the inputs, not ret.
				if (Observer != null) 
				{
					Observer.PostGetVendorInfo(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
			}
			catch (BaseException)
			{
				// A bare throw rethrows a BaseException with its original stack trace, so errors
				// already of that type propagate as they are rather than being wrapped.
				throw;
			}
			catch (Exception ex)
			{
				// Any other exception is wrapped with the original passed in, so a non-framework
				// failure reaches callers as an AdministrationException. This covers failures from
				// the interceptor, from an Observer hook or from Log.
				throw new AdministrationException(ex);
			}
		}

		/// <summary>
		/// Finds vendors matching vendorName. There is no trimming, null check or empty check here,
		/// so how null or empty names behave is up to _interceptor.
		/// </summary>
		public override VendorCollection FindVendorsByName(DBSession session, string vendorName)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreFindVendorsByName(session, vendorName);
				}

				// The collection goes back to the caller as the same reference the interceptor
				// produced, since nothing here filters or rebuilds it.
				VendorCollection ret = _interceptor.FindVendorsByName(session, vendorName);

				if (Observer != null) 
				{
					Observer.PostFindVendorsByName(session, vendorName);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Gets a single vendor by name. A null result from the interceptor is returned as is,
		/// because this method does not test ret.
		/// </summary>
		public override Vendor GetVendor(DBSession session, string name)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetVendor(session, name);
				}

				Vendor ret = _interceptor.GetVendor(session, name);

				if (Observer != null) 
				{
					Observer.PostGetVendor(session, name);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Takes only a session, so both hooks receive only the session and nothing that identifies
		/// which vendors were returned.
		/// </summary>
		public override VendorInfoCollection GetAllVendorInfos(DBSession session)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetAllVendorInfos(session);
				}

				VendorInfoCollection ret = _interceptor.GetAllVendorInfos(session);

				if (Observer != null) 
				{
					Observer.PostGetAllVendorInfos(session);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// All three Convert overloads in this file call hooks named PreConvert and PostConvert. An
		/// observer can tell a vendor conversion from the others only by the info argument it
		/// receives.
		/// </summary>
		public override Vendor Convert(DBSession session, VendorInfo info)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreConvert(session, info);
				}

				Vendor ret = _interceptor.Convert(session, info);

				if (Observer != null) 
				{
					Observer.PostConvert(session, info);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Creates a network and returns whatever object the interceptor returns, untouched.
		/// Nothing here reads or converts that value.
		/// </summary>
		public override object CreateNetwork(DBSession session, Network o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					// A Pre hook that throws stops the create before _interceptor is called. Its
					// exception is rethrown as is if it is a BaseException and is wrapped
					// otherwise.
					Observer.PreCreateNetwork(session, o);
				}

				object ret = _interceptor.CreateNetwork(session, o);

				if (Observer != null) 
				{
					Observer.PostCreateNetwork(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Updates a network and returns nothing, so TraceOut is the last step on success.
		/// </summary>
		public override void UpdateNetwork(DBSession session, Network o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreUpdateNetwork(session, o);
				}

				_interceptor.UpdateNetwork(session, o);

				if (Observer != null) 
				{
					Observer.PostUpdateNetwork(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Deletes a network. PostDeleteNetwork receives the same Network instance that was passed
		/// in, even though the interceptor has already processed the delete by then.
		/// </summary>
		public override void DeleteNetwork(DBSession session, Network o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreDeleteNetwork(session, o);
				}

				_interceptor.DeleteNetwork(session, o);

				if (Observer != null) 
				{
					Observer.PostDeleteNetwork(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// The id and name lookups are separate overloads, chosen by the compile-time type of the
		/// argument. For example, GetNetwork(session, "x") binds to the string overload, while
		/// GetNetwork(session, (object)"x") binds to this id overload.
		/// </summary>
		public override Network GetNetwork(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetNetwork(session, id);
				}

				Network ret = _interceptor.GetNetwork(session, id);

				if (Observer != null) 
				{
					Observer.PostGetNetwork(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Returns the info form of a network for an object id. Its hooks are PreGetNetworkInfo and
		/// PostGetNetworkInfo, separate from the GetNetwork hooks.
		/// </summary>
		public override NetworkInfo GetNetworkInfo(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetNetworkInfo(session, id);
				}

				NetworkInfo ret = _interceptor.GetNetworkInfo(session, id);

				if (Observer != null) 
				{
					Observer.PostGetNetworkInfo(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// The name lookup reuses the hook names PreGetNetwork and PostGetNetwork, passing the
		/// string where the id overload passes an object.
		/// </summary>
		public override Network GetNetwork(DBSession session, string name)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetNetwork(session, name);
				}

				Network ret = _interceptor.GetNetwork(session, name);

				if (Observer != null) 
				{
					Observer.PostGetNetwork(session, name);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Lists every network info for the session. The result is returned without counting or
		/// checking it, so an empty or null collection reaches the caller unchanged.
		/// </summary>
		public override NetworkInfoCollection GetAllNetworkInfos(DBSession session)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetAllNetworkInfos(session);
				}

				NetworkInfoCollection ret = _interceptor.GetAllNetworkInfos(session);

				if (Observer != null) 
				{
					Observer.PostGetAllNetworkInfos(session);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Converts a NetworkInfo into a Network through _interceptor.Convert. This layer adds only
		/// tracing, hooks and exception translation.
		/// </summary>
		public override Network Convert(DBSession session, NetworkInfo info)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreConvert(session, info);
				}

				Network ret = _interceptor.Convert(session, info);

				if (Observer != null) 
				{
					Observer.PostConvert(session, info);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Persist, Create and Update are separate entry points, and each one reaches its own
		/// interceptor method. Nothing here sends one kind of call to another.
		/// </summary>
		public override void PersistNetwork(DBSession session, Network o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PrePersistNetwork(session, o);
				}

				_interceptor.PersistNetwork(session, o);

				if (Observer != null) 
				{
					Observer.PostPersistNetwork(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// The parameter is named networkName here, but it flows to the hooks and the interceptor
		/// exactly like vendorName does in FindVendorsByName.
		/// </summary>
		public override NetworkCollection FindNetworksByName(DBSession session, string networkName)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreFindNetworksByName(session, networkName);
				}

				NetworkCollection ret = _interceptor.FindNetworksByName(session, networkName);

				if (Observer != null) 
				{
					Observer.PostFindNetworksByName(session, networkName);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Creates a department and passes the interceptor's object result straight back.
		/// </summary>
		public override object CreateDepartment(DBSession session, Department o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreCreateDepartment(session, o);
				}

				object ret = _interceptor.CreateDepartment(session, o);

				if (Observer != null) 
				{
					Observer.PostCreateDepartment(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Updates a department. If the update throws, PostUpdateDepartment is skipped, so an
		/// observer sees the Pre notification without a matching Post.
		/// </summary>
		public override void UpdateDepartment(DBSession session, Department o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreUpdateDepartment(session, o);
				}

				_interceptor.UpdateDepartment(session, o);

				if (Observer != null) 
				{
					Observer.PostUpdateDepartment(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Deletes a department, with the same Pre, interceptor, Post order as the other deletes.
		/// </summary>
		public override void DeleteDepartment(DBSession session, Department o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreDeleteDepartment(session, o);
				}

				_interceptor.DeleteDepartment(session, o);

				if (Observer != null) 
				{
					Observer.PostDeleteDepartment(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Gets a department by id. This class only has an id lookup for departments, and name
		/// matching goes through FindDepartmentsByName.
		/// </summary>
		public override Department GetDepartment(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetDepartment(session, id);
				}

				Department ret = _interceptor.GetDepartment(session, id);

				if (Observer != null) 
				{
					Observer.PostGetDepartment(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Returns the info form of one department for the given id.
		/// </summary>
		public override DepartmentInfo GetDepartmentInfo(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetDepartmentInfo(session, id);
				}

				DepartmentInfo ret = _interceptor.GetDepartmentInfo(session, id);

				if (Observer != null) 
				{
					Observer.PostGetDepartmentInfo(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Lists department infos. As with vendors and networks, the list methods here return info
		/// collections rather than full Department objects.
		/// </summary>
		public override DepartmentInfoCollection GetAllDepartmentInfos(DBSession session)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetAllDepartmentInfos(session);
				}

				DepartmentInfoCollection ret = _interceptor.GetAllDepartmentInfos(session);

				if (Observer != null) 
				{
					Observer.PostGetAllDepartmentInfos(session);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Converts a DepartmentInfo into a Department through _interceptor.Convert. It shares the
		/// PreConvert and PostConvert hook names with the other two Convert overloads.
		/// </summary>
		public override Department Convert(DBSession session, DepartmentInfo info)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreConvert(session, info);
				}

				Department ret = _interceptor.Convert(session, info);

				if (Observer != null) 
				{
					Observer.PostConvert(session, info);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Persists a department by delegating once to _interceptor.PersistDepartment, with no
		/// branching in this layer.
		/// </summary>
		public override void PersistDepartment(DBSession session, Department o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PrePersistDepartment(session, o);
				}

				_interceptor.PersistDepartment(session, o);

				if (Observer != null) 
				{
					Observer.PostPersistDepartment(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Returns the departments the interceptor finds for name, unchanged.
		/// </summary>
		public override DepartmentCollection FindDepartmentsByName(DBSession session, string name)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreFindDepartmentsByName(session, name);
				}

				DepartmentCollection ret = _interceptor.FindDepartmentsByName(session, name);

				if (Observer != null) 
				{
					Observer.PostFindDepartmentsByName(session, name);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Creates a department number and returns the interceptor's object result without reading
		/// it.
		/// </summary>
		public override object CreateDepartmentNumber(DBSession session, DepartmentNumber o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreCreateDepartmentNumber(session, o);
				}

				object ret = _interceptor.CreateDepartmentNumber(session, o);

				if (Observer != null) 
				{
					Observer.PostCreateDepartmentNumber(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Updates a department number. Only BaseException errors keep their own type; any other
		/// failure becomes an AdministrationException.
		/// </summary>
		public override void UpdateDepartmentNumber(DBSession session, DepartmentNumber o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreUpdateDepartmentNumber(session, o);
				}

				_interceptor.UpdateDepartmentNumber(session, o);

				if (Observer != null) 
				{
					Observer.PostUpdateDepartmentNumber(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Deletes a department number. A throwing Pre hook prevents the interceptor call, so
		/// nothing is deleted in that case.
		/// </summary>
		public override void DeleteDepartmentNumber(DBSession session, DepartmentNumber o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreDeleteDepartmentNumber(session, o);
				}

				_interceptor.DeleteDepartmentNumber(session, o);

				if (Observer != null) 
				{
					Observer.PostDeleteDepartmentNumber(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Looks up a department number by id. The string overload below has the same name, and
		/// overload resolution picks between them from the argument's static type.
		/// </summary>
		public override DepartmentNumber GetDepartmentNumber(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetDepartmentNumber(session, id);
				}

				DepartmentNumber ret = _interceptor.GetDepartmentNumber(session, id);

				if (Observer != null) 
				{
					Observer.PostGetDepartmentNumber(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Returns the info form of a department number for the given id.
		/// </summary>
		public override DepartmentNumberInfo GetDepartmentNumberInfo(DBSession session, object id)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetDepartmentNumberInfo(session, id);
				}

				DepartmentNumberInfo ret = _interceptor.GetDepartmentNumberInfo(session, id);

				if (Observer != null) 
				{
					Observer.PostGetDepartmentNumberInfo(session, id);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Looks up a department number by its number string. It shares the PreGetDepartmentNumber
		/// and PostGetDepartmentNumber hook names with the id overload.
		/// </summary>
		public override DepartmentNumber GetDepartmentNumber(DBSession session, string number)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetDepartmentNumber(session, number);
				}

				DepartmentNumber ret = _interceptor.GetDepartmentNumber(session, number);

				if (Observer != null) 
				{
					Observer.PostGetDepartmentNumber(session, number);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Searches by number rather than by name, and returns a collection of full
		/// DepartmentNumber objects.
		/// </summary>
		public override DepartmentNumberCollection FindDepartmentNumbersByNumber(DBSession session, string number)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreFindDepartmentNumbersByNumber(session, number);
				}

				DepartmentNumberCollection ret = _interceptor.FindDepartmentNumbersByNumber(session, number);

				if (Observer != null) 
				{
					Observer.PostFindDepartmentNumbersByNumber(session, number);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Department numbers are the only entity here that can be listed both as full objects,
		/// through this method, and as infos, through GetAllDepartmentNumberInfos.
		/// </summary>
		public override DepartmentNumberCollection GetAllDepartmentNumbers(DBSession session)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetAllDepartmentNumbers(session);
				}

				DepartmentNumberCollection ret = _interceptor.GetAllDepartmentNumbers(session);

				if (Observer != null) 
				{
					Observer.PostGetAllDepartmentNumbers(session);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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

		/// <summary>
		/// Persists a department number. Because the method returns nothing, a successful call is
		/// recorded only by the Post hook and the trace exit.
		/// </summary>
		public override void PersistDepartmentNumber(DBSession session, DepartmentNumber o)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PrePersistDepartmentNumber(session, o);
				}

				_interceptor.PersistDepartmentNumber(session, o);

				if (Observer != null) 
				{
					Observer.PostPersistDepartmentNumber(session, o);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);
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

		/// <summary>
		/// Lists department number infos for the session. It uses the same trace, hook and
		/// exception wrapping as every other method in this class.
		/// </summary>
		public override DepartmentNumberInfoCollection GetAllDepartmentNumberInfos(DBSession session)
		{
			try 
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				
				if (Observer != null) 
				{
					Observer.PreGetAllDepartmentNumberInfos(session);
				}

				DepartmentNumberInfoCollection ret = _interceptor.GetAllDepartmentNumberInfos(session);

				if (Observer != null) 
				{
					Observer.PostGetAllDepartmentNumberInfos(session);
				}

				Log.TraceOut(ServiceLoggingCategory, stopwatch);

				return ret;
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
	}
}
