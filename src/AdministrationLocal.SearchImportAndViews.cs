/*
 * Forwards administration operations to the _interceptor object and wraps every call in the same
 * envelope. The operations cover department lookups, duplicate-name checks, paired search and
 * result calls, file attachments, directory import and schema reads, preview reports, announcement
 * counts and saved grid views. Each method starts a trace stopwatch and gives Observer, when it is
 * set, a hook before and after the forwarded call. It then stops the trace and returns the
 * interceptor's result unchanged. A BaseException passes through as it is, and any other exception
 * is rethrown as an AdministrationException built from it. The methods only read the shared
 * Observer, _interceptor and ServiceLoggingCategory members and change none of them.
 */
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Common;
using BrariVan.Utility.Filter;
using System;
using System.Data;
using System.Security;
using System.Xml.Xsl;
using BrariVan.Business.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.FileStorage;
using BrariVan.Core.Licensing;
using BrariVan.Core.Search;
using BrariVan.Core.SystemLog;
using BrariVan.Core.Security;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Business.ChangeManagement;
using BrariVan.Business.Cache;
using BrariVan.Core.Localization;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Encryption;

#pragma warning disable 1591
namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
	public sealed partial class AdministrationLocal : Administration
	{
		/// <summary>
		/// Returns whatever the interceptor gives for this session and department number, with no
		/// filtering or null check here. The envelope used here repeats in every method below, so a
		/// change to tracing or error handling must be made in each method by hand.
		/// </summary>
		public override DepartmentCollection GetDepartments(DBSession session, DepartmentNumber departmentNumber)
		{
			// Declared outside the try so it can be returned after it. The compiler accepts the
			// return because every catch path ends in a throw, so this line is reached only after
			// the assignment inside the try.
			DepartmentCollection returnValue;
			try
			{
				// The stopwatch from TraceIn is handed to TraceOut at the end of the try. If
				// anything between them throws, TraceOut is skipped, so a failed call gets a
				// trace-in entry with no matching trace-out.
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				// The Pre hook runs before any work is done. If the observer throws, the exception
				// goes to the catches below and the interceptor is never called.
				if (Observer != null)
				{
					Observer.PreGetDepartments(session, departmentNumber);
				}
				// The only step that does real work. Arguments go through exactly as received, and
				// a null session or department number is not rejected at this layer.
				returnValue = _interceptor.GetDepartments(session, departmentNumber);
				// Observer is read again rather than cached from the earlier check, so the Pre and
				// Post hooks are each decided by its value at that moment. The Post hook sees the
				// arguments but not returnValue, and it is skipped whenever the interceptor
				// throws.
				if (Observer != null)
				{
					Observer.PostGetDepartments(session, departmentNumber);
				}
				Log.TraceOut(ServiceLoggingCategory, stopwatch);
			}
			catch (BaseException)
			{
				// A bare throw keeps the original exception object and its stack trace, so errors
				// already in the application's own hierarchy reach the caller unchanged.
				throw;
			}
			catch (Exception ex)
			{
				// Any other exception, including one thrown by the observer or by Log, is replaced
				// by an AdministrationException built from it. Callers therefore see either a
				// BaseException or an AdministrationException from this method.
				throw new AdministrationException(ex);
			}
			return returnValue;
		}
		/// <summary>
		/// Forwards the populate check for a department and a department-number pair. The envelope
		/// here adds nothing to the boolean; false means only what the interceptor returns.
		/// </summary>
		public override bool CanDepartmentPopulateDepartmentNumber(DepartmentInfo currentDepartment, DepartmentNumberInfo currentDepartmentNumber)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreCanDepartmentPopulateDepartmentNumber(currentDepartment, currentDepartmentNumber);
				}
				returnValue = _interceptor.CanDepartmentPopulateDepartmentNumber(currentDepartment, currentDepartmentNumber);
				if (Observer != null)
				{
					Observer.PostCanDepartmentPopulateDepartmentNumber(currentDepartment, currentDepartmentNumber);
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
			return returnValue;
		}
		/// <summary>
		/// Mirror of the previous check with the direction reversed. The argument order is the same
		/// (department, then number), so the two methods must not be confused by parameter position
		/// alone.
		/// </summary>
		public override bool CanDepartmentNumberPopulateDepartment(DepartmentInfo department, DepartmentNumberInfo departmentNumber)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreCanDepartmentNumberPopulateDepartment(department, departmentNumber);
				}
				returnValue = _interceptor.CanDepartmentNumberPopulateDepartment(department, departmentNumber);
				if (Observer != null)
				{
					Observer.PostCanDepartmentNumberPopulateDepartment(department, departmentNumber);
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
			return returnValue;
		}
		/// <summary>
		/// Looks up the department number for one department in the given session. A null result
		/// from the interceptor is returned to the caller unchanged.
		/// </summary>
		public override DepartmentNumber GetDepartmentNumber(DBSession session, DepartmentInfo departmentInfo)
		{
			DepartmentNumber returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetDepartmentNumber(session, departmentInfo);
				}
				returnValue = _interceptor.GetDepartmentNumber(session, departmentInfo);
				if (Observer != null)
				{
					Observer.PostGetDepartmentNumber(session, departmentInfo);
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
			return returnValue;
		}
		/// <summary>
		/// Forwards the name and technicianId as given. Nothing here trims, lower-cases or
		/// null-checks the name, so how empty or differently cased names count as duplicates is
		/// settled entirely by the interceptor.
		/// </summary>
		public override bool IsDuplicateTechnicianName(string name, int technicianId)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreIsDuplicateTechnicianName(name, technicianId);
				}
				returnValue = _interceptor.IsDuplicateTechnicianName(name, technicianId);
				if (Observer != null)
				{
					Observer.PostIsDuplicateTechnicianName(name, technicianId);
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
			return returnValue;
		}
		/// <summary>
		/// Same pattern as the name check, but for the login value. The technicianId is passed
		/// along unchanged, and its meaning in the comparison is decided past this layer.
		/// </summary>
		public override bool IsDuplicateTechnicianLogin(string login, int technicianId)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreIsDuplicateTechnicianLogin(login, technicianId);
				}
				returnValue = _interceptor.IsDuplicateTechnicianLogin(login, technicianId);
				if (Observer != null)
				{
					Observer.PostIsDuplicateTechnicianLogin(login, technicianId);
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
			return returnValue;
		}
		/// <summary>
		/// Duplicate check for a department name together with a department id. It has the same
		/// shape and the same lack of input handling as the technician checks above.
		/// </summary>
		public override bool IsDuplicateDepartment(string name, int departmentId)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreIsDuplicateDepartment(name, departmentId);
				}
				returnValue = _interceptor.IsDuplicateDepartment(name, departmentId);
				if (Observer != null)
				{
					Observer.PostIsDuplicateDepartment(name, departmentId);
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
			return returnValue;
		}
		/// <summary>
		/// Duplicate check for a location name together with a location id, forwarded without
		/// change.
		/// </summary>
		public override bool IsDuplicateLocation(string name, int locationId)
		{
			bool returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreIsDuplicateLocation(name, locationId);
				}
				returnValue = _interceptor.IsDuplicateLocation(name, locationId);
				if (Observer != null)
				{
					Observer.PostIsDuplicateLocation(name, locationId);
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
			return returnValue;
		}
		/// <summary>
		/// Returns a SearchHandler for the search terms. That handler is the type the
		/// GetUserSearchResults overloads below take, so a caller runs this first and then fetches
		/// rows with the handler it got back.
		/// </summary>
		public override SearchHandler SearchUsers(DBSession session, string searchTerms)
		{
			SearchHandler returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreSearchUsers(session, searchTerms);
				}
				returnValue = _interceptor.SearchUsers(session, searchTerms);
				if (Observer != null)
				{
					Observer.PostSearchUsers(session, searchTerms);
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
			return returnValue;
		}
		/// <summary>
		/// Overload that also passes a collection of ids to leave out of the results. It calls the
		/// matching three-argument observer hooks and interceptor method, not the two-argument
		/// ones.
		/// </summary>
		public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetUserSearchResults(session, searchHandler, filteredOutIds);
				}
				returnValue = _interceptor.GetUserSearchResults(session, searchHandler, filteredOutIds);
				if (Observer != null)
				{
					Observer.PostGetUserSearchResults(session, searchHandler, filteredOutIds);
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
			return returnValue;
		}
		/// <summary>
		/// Overload without the exclusion list. It has its own Pre and Post hook pair, so an
		/// observer watching user result reads must handle both overloads.
		/// </summary>
		public override DataSet GetUserSearchResults(DBSession session, SearchHandler searchHandler)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetUserSearchResults(session, searchHandler);
				}
				returnValue = _interceptor.GetUserSearchResults(session, searchHandler);
				if (Observer != null)
				{
					Observer.PostGetUserSearchResults(session, searchHandler);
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
			return returnValue;
		}
		/// <summary>
		/// First half of the department search pair. Its SearchHandler feeds
		/// GetDepartmentSearchResults.
		/// </summary>
		public override SearchHandler SearchDepartments(DBSession session, string searchTerms)
		{
			SearchHandler returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreSearchDepartments(session, searchTerms);
				}
				returnValue = _interceptor.SearchDepartments(session, searchTerms);
				if (Observer != null)
				{
					Observer.PostSearchDepartments(session, searchTerms);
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
			return returnValue;
		}
		/// <summary>
		/// Turns a department SearchHandler into a DataSet. The handler is forwarded as received,
		/// with no check here that it came from SearchDepartments.
		/// </summary>
		public override DataSet GetDepartmentSearchResults(DBSession session, SearchHandler searchHandler)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetDepartmentSearchResults(session, searchHandler);
				}
				returnValue = _interceptor.GetDepartmentSearchResults(session, searchHandler);
				if (Observer != null)
				{
					Observer.PostGetDepartmentSearchResults(session, searchHandler);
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
			return returnValue;
		}
		/// <summary>
		/// First half of the location search pair. Its SearchHandler feeds
		/// GetLocationSearchResults.
		/// </summary>
		public override SearchHandler SearchLocations(DBSession session, string searchTerms)
		{
			SearchHandler returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreSearchLocations(session, searchTerms);
				}
				returnValue = _interceptor.SearchLocations(session, searchTerms);
				if (Observer != null)
				{
					Observer.PostSearchLocations(session, searchTerms);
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
			return returnValue;
		}
		/// <summary>
		/// Turns a location SearchHandler into a DataSet, forwarding the handler unchanged.
		/// </summary>
		public override DataSet GetLocationSearchResults(DBSession session, SearchHandler searchHandler)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetLocationSearchResults(session, searchHandler);
				}
				returnValue = _interceptor.GetLocationSearchResults(session, searchHandler);
				if (Observer != null)
				{
					Observer.PostGetLocationSearchResults(session, searchHandler);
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
			return returnValue;
		}
		/// <summary>
		/// First half of the technician search pair. Its result feeds either
		/// GetTechnicianSearchResults overload below.
		/// </summary>
		public override SearchHandler SearchTechnicians(DBSession session, string searchTerms)
		{
			SearchHandler returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreSearchTechnicians(session, searchTerms);
				}
				returnValue = _interceptor.SearchTechnicians(session, searchTerms);
				if (Observer != null)
				{
					Observer.PostSearchTechnicians(session, searchTerms);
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
			return returnValue;
		}
		/// <summary>
		/// Overload that takes SecurityCredentials instead of a DBSession. The credentials go to
		/// both observer hooks and the interceptor, and no permission decision is made in this
		/// layer.
		/// </summary>
		public override DataSet GetTechnicianSearchResults(SecurityCredentials securityCredentials, SearchHandler searchHandler)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetTechnicianSearchResults(securityCredentials, searchHandler);
				}
				returnValue = _interceptor.GetTechnicianSearchResults(securityCredentials, searchHandler);
				if (Observer != null)
				{
					Observer.PostGetTechnicianSearchResults(securityCredentials, searchHandler);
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
			return returnValue;
		}
		/// <summary>
		/// Overload with only the handler, so no session or credentials reach the interceptor from
		/// here. Each overload has its own separate pair of observer hooks.
		/// </summary>
		public override DataSet GetTechnicianSearchResults(SearchHandler searchHandler)
		{
			DataSet returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetTechnicianSearchResults(searchHandler);
				}
				returnValue = _interceptor.GetTechnicianSearchResults(searchHandler);
				if (Observer != null)
				{
					Observer.PostGetTechnicianSearchResults(searchHandler);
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
			return returnValue;
		}
		/// <summary>
		/// Returns the attachment bytes from the interceptor as they are, which may include null.
		/// The repository name, Id and attachment name together identify the file, and all three
		/// are forwarded without validation.
		/// </summary>
		public override byte[] GetFileAttachment(string repositoryName, int Id, string attachmentName)
		{
			// Holds the array reference produced by the interceptor. No copy is made before it is
			// returned.
			byte[] returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetFileAttachment(repositoryName, Id, attachmentName);
				}
				returnValue = _interceptor.GetFileAttachment(repositoryName, Id, attachmentName);
				if (Observer != null)
				{
					Observer.PostGetFileAttachment(repositoryName, Id, attachmentName);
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
			return returnValue;
		}
		/// <summary>
		/// Void methods follow the same envelope without a result, so success shows only as the
		/// absence of an exception. The Post hook runs only after the interceptor returns normally.
		/// </summary>
		public override void DeleteFileAttachment(string repositoryName, int Id, string attachmentName)
		{
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreDeleteFileAttachment(repositoryName, Id, attachmentName);
				}
				_interceptor.DeleteFileAttachment(repositoryName, Id, attachmentName);
				if (Observer != null)
				{
					Observer.PostDeleteFileAttachment(repositoryName, Id, attachmentName);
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
		/// Removes every attachment for the repository and Id rather than one named file. With no
		/// return value, a caller cannot learn from here how many were removed.
		/// </summary>
		public override void DeleteFileAttachments(string repositoryName, int Id)
		{
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreDeleteFileAttachments(repositoryName, Id);
				}
				_interceptor.DeleteFileAttachments(repositoryName, Id);
				if (Observer != null)
				{
					Observer.PostDeleteFileAttachments(repositoryName, Id);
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
		/// The same fileContent array reference is handed to the Pre hook, the interceptor and the
		/// Post hook, in that order. Anything the Pre hook does to the array's contents is
		/// therefore seen by the interceptor.
		/// </summary>
		public override void CreateFileAttachment(byte[] fileContent, string repositoryName, int Id, string attachmentName)
		{
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreCreateFileAttachment(fileContent, repositoryName, Id, attachmentName);
				}
				_interceptor.CreateFileAttachment(fileContent, repositoryName, Id, attachmentName);
				if (Observer != null)
				{
					Observer.PostCreateFileAttachment(fileContent, repositoryName, Id, attachmentName);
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
		/// Forwards the caller's credentials and the id of the technician to reset. Whether the
		/// caller may reset that technician is not checked in this layer.
		/// </summary>
		public override void ResetGuidedTaskProgressForTechnician(SecurityCredentials clientCredentials, int technicianIdToReset)
		{
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreResetGuidedTaskProgressForTechnician(clientCredentials, technicianIdToReset);
				}
				_interceptor.ResetGuidedTaskProgressForTechnician(clientCredentials, technicianIdToReset);
				if (Observer != null)
				{
					Observer.PostResetGuidedTaskProgressForTechnician(clientCredentials, technicianIdToReset);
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
		/// Starts a directory import, passing the monitoring-cycle flag through unchanged. A
		/// long-running import keeps the stopwatch open until it returns, so the trace time covers
		/// the whole import.
		/// </summary>
		public override void ImportDirectoryData(bool isRequestedMonitoringCycle)
		{
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreImportDirectoryData(isRequestedMonitoringCycle);
				}
				_interceptor.ImportDirectoryData(isRequestedMonitoringCycle);
				if (Observer != null)
				{
					Observer.PostImportDirectoryData(isRequestedMonitoringCycle);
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
		/// Searches the given directory location and returns the interceptor's collection without
		/// change.
		/// </summary>
		public override DirectoryObjectCollection SearchForDirectoryObjects(DirectoryLocation location)
		{
			DirectoryObjectCollection returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreSearchForDirectoryObjects(location);
				}
				returnValue = _interceptor.SearchForDirectoryObjects(location);
				if (Observer != null)
				{
					Observer.PostSearchForDirectoryObjects(location);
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
			return returnValue;
		}
		/// <summary>
		/// Returns the schema names read from the directory location as a StringList, forwarded
		/// unchanged.
		/// </summary>
		public override StringList FetchDirectorySchema(DirectoryLocation directoryLocation)
		{
			StringList returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreFetchDirectorySchema(directoryLocation);
				}
				returnValue = _interceptor.FetchDirectorySchema(directoryLocation);
				if (Observer != null)
				{
					Observer.PostFetchDirectorySchema(directoryLocation);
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
			return returnValue;
		}
		/// <summary>
		/// Forwards six arguments in the same order to the observer hooks and the interceptor. The
		/// four string parameters sit next to each other, so swapping two of them still compiles
		/// and silently sends the wrong file or section names.
		/// </summary>
		public override string GetPreviewReport(DBSession dbSession, string configurationFileName, string moduleSectionName, string templateSectionName, string styleSheetFileName, int recordId)
		{
			string returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
				}
				returnValue = _interceptor.GetPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
				if (Observer != null)
				{
					Observer.PostGetPreviewReport(dbSession, configurationFileName, moduleSectionName, templateSectionName, styleSheetFileName, recordId);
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
			return returnValue;
		}
		/// <summary>
		/// Forwards lastCheckDate exactly as received. The DateTime is not converted here, so any
		/// time-zone or Kind handling happens in the interceptor.
		/// </summary>
		public override int GetNewAnnouncementCount(DBSession dbSession, DateTime lastCheckDate)
		{
			int returnValue;
			try
			{
				// Since int is a value type, the result is always a number on success. Failures
				// surface only as exceptions from the catches below, never as a sentinel count.
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetNewAnnouncementCount(dbSession, lastCheckDate);
				}
				returnValue = _interceptor.GetNewAnnouncementCount(dbSession, lastCheckDate);
				if (Observer != null)
				{
					Observer.PostGetNewAnnouncementCount(dbSession, lastCheckDate);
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
			return returnValue;
		}
		/// <summary>
		/// Returns the hardware tree views for an asset type name and a technician. An unknown name
		/// or id is passed through, and the result in that case is whatever the interceptor
		/// returns.
		/// </summary>
		public override GridViewCollection FindHardwareTreeViews(DBSession dbSession, string systemAssetTypeName, int technicianId)
		{
			GridViewCollection returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreFindHardwareTreeViews(dbSession, systemAssetTypeName, technicianId);
				}
				returnValue = _interceptor.FindHardwareTreeViews(dbSession, systemAssetTypeName, technicianId);
				if (Observer != null)
				{
					Observer.PostFindHardwareTreeViews(dbSession, systemAssetTypeName, technicianId);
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
			return returnValue;
		}
		/// <summary>
		/// Same inputs as the collection lookup plus a viewId, returning one GridView. A missing
		/// view comes back as the interceptor's result, with no exception raised at this layer.
		/// </summary>
		public override GridView FindHardwareTreeView(DBSession dbSession, string systemAssetTypeName, int technicianId, int viewId)
		{
			GridView returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreFindHardwareTreeView(dbSession, systemAssetTypeName, technicianId, viewId);
				}
				returnValue = _interceptor.FindHardwareTreeView(dbSession, systemAssetTypeName, technicianId, viewId);
				if (Observer != null)
				{
					Observer.PostFindHardwareTreeView(dbSession, systemAssetTypeName, technicianId, viewId);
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
			return returnValue;
		}
		/// <summary>
		/// Takes no technician id, unlike the two Find methods above. The result depends only on
		/// the session and the asset type name.
		/// </summary>
		public override GridView GetDefaultHardwareTreeView(DBSession dbSession, string systemAssetTypeName)
		{
			GridView returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreGetDefaultHardwareTreeView(dbSession, systemAssetTypeName);
				}
				returnValue = _interceptor.GetDefaultHardwareTreeView(dbSession, systemAssetTypeName);
				if (Observer != null)
				{
					Observer.PostGetDefaultHardwareTreeView(dbSession, systemAssetTypeName);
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
			return returnValue;
		}
		/// <summary>
		/// Looks up grid views by grid view name and technician. It follows the same envelope as
		/// every other method, and the collection is returned as the interceptor built it.
		/// </summary>
		public override GridViewCollection FindTechnicianGridViews(DBSession dbSession, string gridViewName, int technicianId)
		{
			GridViewCollection returnValue;
			try
			{
				Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
				if (Observer != null)
				{
					Observer.PreFindTechnicianGridViews(dbSession, gridViewName, technicianId);
				}
				returnValue = _interceptor.FindTechnicianGridViews(dbSession, gridViewName, technicianId);
				if (Observer != null)
				{
					Observer.PostFindTechnicianGridViews(dbSession, gridViewName, technicianId);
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
			return returnValue;
		}
	}
}
