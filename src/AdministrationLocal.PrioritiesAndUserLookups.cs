/*
 * Wraps each priority, numbered user-lookup and department-number operation in the same sequence.
 * Each public override opens a trace with Log.TraceIn and calls an optional pre-hook on Observer.
 * It then hands the real work to _interceptor, calls the matching post-hook, closes the trace with
 * Log.TraceOut and returns the interceptor's result unchanged. The only shared state is the
 * Observer, _interceptor and ServiceLoggingCategory members, and every call leaves them untouched.
 * Any exception that escapes is either one from the BaseException family, rethrown as is, or an
 * AdministrationException wrapping whatever else was thrown.
 */
using System;
using BrariVan.Business.ChangeManagement;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    public sealed partial class AdministrationLocal : Administration
    {
        #region Public methods
        /// <summary>
        /// Converts a DepartmentNumberInfo into a DepartmentNumber by delegating to _interceptor.
        /// The Convert overloads in this class are chosen by the compile-time type of info, so a
        /// variable typed PriorityInfo selects the Priority overload below even when the call looks
        /// identical.
        /// </summary>
        public override DepartmentNumber Convert(DBSession session, DepartmentNumberInfo info)
        {
            // The result is held in a local so that it is returned only after the post-hook and
            // TraceOut have run, never straight from the interceptor call.
            DepartmentNumber departmentNumber;
            try
            {
                // The stopwatch from TraceIn is passed back to TraceOut. TraceOut is reached only
                // when every earlier step succeeds, so a call that throws writes no closing trace
                // entry.
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // Observer is tested for null before each hook, so with no observer the method is
                // a plain delegation. The pre-hook sits inside the try, so an exception it throws
                // stops the call before _interceptor runs and goes through the same catch clauses.
                if (Observer != null) Observer.PreConvert(session, info);
                departmentNumber = _interceptor.Convert(session, info);
                // The post-hook receives the original session and info, not the converted result.
                // It runs only when the interceptor returned without throwing.
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return departmentNumber;
            }
            catch (BaseException)
            {
                // The bare throw rethrows the caught exception with its stack trace intact. Errors
                // already in the BaseException family, whether they come from the interceptor or
                // from an observer hook, therefore reach the caller unwrapped.
                throw;
            }
            catch (Exception ex)
            {
                // Any other exception, for example a NullReferenceException raised inside the
                // interceptor, becomes the inner exception of a new AdministrationException. This
                // clause must stay after the BaseException clause: if it came first, C# would
                // reject the later clause as unreachable.
                throw new AdministrationException(ex);
            }

        }
        /// <summary>
        /// Returns the interceptor's collection of priority infos exactly as received. The wrapper
        /// neither filters nor sorts it, so whatever the interceptor yields for an empty store is
        /// what the caller sees.
        /// </summary>
        public override PriorityInfoCollection GetAllPriorityInfos(DBSession session)
        {
            // Holds the collection until the post-hook and trace-out have completed.
            PriorityInfoCollection priorityInfos;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // The list hooks take only the session, because there is no argument to report.
                if (Observer != null) Observer.PreGetAllPriorityInfos(session);
                priorityInfos = _interceptor.GetAllPriorityInfos(session);
                if (Observer != null) Observer.PostGetAllPriorityInfos(session);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return priorityInfos;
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
        /// Fetches one priority in its info form. The id is typed object and is handed unchecked to
        /// both the observer and the interceptor, so any key type, or null, goes straight through
        /// to them.
        /// </summary>
        public override PriorityInfo GetPriorityInfo(DBSession session, object id)
        {
            PriorityInfo priority;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetPriorityInfo(session, id);
                // Any failure to find the id is decided by the interceptor. This wrapper adds no
                // null check on the returned priority.
                priority = _interceptor.GetPriorityInfo(session, id);
                if (Observer != null) Observer.PostGetPriorityInfo(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return priority;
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
        /// Priority overload of Convert. Observer.PreConvert and PostConvert are overloaded as
        /// well, so the PriorityInfo argument also selects the priority-specific hooks.
        /// </summary>
        public override Priority Convert(DBSession session, PriorityInfo info)
        {
            Priority priority;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreConvert(session, info);
                // The result comes only from _interceptor; the observer hooks cannot change which
                // object is returned.
                priority = _interceptor.Convert(session, info);
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return priority;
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
        /// Saves a priority and returns nothing, so the caller can only tell that the save worked
        /// because no exception was thrown.
        /// </summary>
        public override void PersistPriority(DBSession session, Priority o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // A pre-hook that throws prevents the persist entirely, because it runs before
                // _interceptor.PersistPriority.
                if (Observer != null) Observer.PrePersistPriority(session, o);
                _interceptor.PersistPriority(session, o);
                // Reached only after the persist call returns normally, so the post-hook never
                // fires for a failed save.
                if (Observer != null) Observer.PostPersistPriority(session, o);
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
        /// Searches priorities by name. priorityName is passed verbatim, with no trimming, case
        /// folding or null check, so all matching rules belong to the interceptor.
        /// </summary>
        public override PriorityCollection FindPrioritiesByName(DBSession session, string priorityName)
        {
            PriorityCollection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // Both hooks see the same search string that the interceptor receives.
                if (Observer != null) Observer.PreFindPrioritiesByName(session, priorityName);
                collection = _interceptor.FindPrioritiesByName(session, priorityName);
                if (Observer != null) Observer.PostFindPrioritiesByName(session, priorityName);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Returns the full Priority for an id, whereas GetPriorityInfo returns the info form. Both
        /// pass the id through untouched.
        /// </summary>
        public override Priority GetPriority(DBSession session, object id)
        {
            Priority priority;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // The pre-hook runs before the lookup, so it sees the request before any data has
                // been read.
                if (Observer != null) Observer.PreGetPriority(session, id);
                priority = _interceptor.GetPriority(session, id);
                if (Observer != null) Observer.PostGetPriority(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return priority;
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
        /// Deletes a priority through the interceptor. If the pre-hook throws, nothing is deleted.
        /// If the delete throws, the post-hook is skipped and the error is rethrown or wrapped.
        /// </summary>
        public override void DeletePriority(DBSession session, Priority o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreDeletePriority(session, o);
                _interceptor.DeletePriority(session, o);
                // The post-hook receives the same object that was passed in, after the interceptor
                // has processed it.
                if (Observer != null) Observer.PostDeletePriority(session, o);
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
        /// Lists every UserLookup1 info through the interceptor, following the same pre-hook,
        /// delegate, post-hook and trace sequence as the priority list above.
        /// </summary>
        public override UserLookup1InfoCollection GetAllUserLookup1Infos(DBSession session)
        {
            UserLookup1InfoCollection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // Each lookup family has its own pair of list hooks, so an observer can tell which
                // family was requested.
                if (Observer != null) Observer.PreGetAllUserLookup1Infos(session);
                collection = _interceptor.GetAllUserLookup1Infos(session);
                if (Observer != null) Observer.PostGetAllUserLookup1Infos(session);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Fetches a single UserLookup1 info by an untyped id. No validation happens here, so a
        /// wrong key type only fails inside the interceptor, and such a failure is wrapped unless
        /// it already belongs to the BaseException family.
        /// </summary>
        public override UserLookup1Info GetUserLookup1Info(DBSession session, object id)
        {
            UserLookup1Info udf1;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup1Info(session, id);
                udf1 = _interceptor.GetUserLookup1Info(session, id);
                if (Observer != null) Observer.PostGetUserLookup1Info(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf1;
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
        /// UserLookup1Info overload of Convert. The argument type selects both this method and the
        /// matching Observer.PreConvert and PostConvert overloads.
        /// </summary>
        public override UserLookup1 Convert(DBSession session, UserLookup1Info info)
        {
            UserLookup1 udf1;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreConvert(session, info);
                // The converted object is returned exactly as the interceptor produced it.
                udf1 = _interceptor.Convert(session, info);
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf1;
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
        /// Saves a UserLookup1. Like the other persist methods, it signals success only by not
        /// throwing.
        /// </summary>
        public override void PersistUserLookup1(DBSession session, UserLookup1 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // Runs before the save, so an exception here leaves the entity unsaved.
                if (Observer != null) Observer.PrePersistUserLookup1(session, o);
                _interceptor.PersistUserLookup1(session, o);
                if (Observer != null) Observer.PostPersistUserLookup1(session, o);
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
        /// Reads the full UserLookup1 for an id. The matching GetUserLookup1Info returns the info
        /// form of the same record.
        /// </summary>
        public override UserLookup1 GetUserLookup1(DBSession session, object id)
        {
            UserLookup1 udf1;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup1(session, id);
                udf1 = _interceptor.GetUserLookup1(session, id);
                if (Observer != null) Observer.PostGetUserLookup1(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf1;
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
        /// Deletes a UserLookup1. The post-hook is reached only after a delete that did not throw.
        /// </summary>
        public override void DeleteUserLookup1(DBSession session, UserLookup1 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreDeleteUserLookup1(session, o);
                _interceptor.DeleteUserLookup1(session, o);
                if (Observer != null) Observer.PostDeleteUserLookup1(session, o);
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
        /// Finds UserLookup1 entries whose name the interceptor matches against udfName. The string
        /// is forwarded unchanged to both hooks and to the interceptor.
        /// </summary>
        public override UserLookup1Collection FindUserLookup1ByName(DBSession session, string udfName)
        {
            UserLookup1Collection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreFindUserLookup1ByName(session, udfName);
                collection = _interceptor.FindUserLookup1ByName(session, udfName);
                if (Observer != null) Observer.PostFindUserLookup1ByName(session, udfName);
                // Closes the trace only on the success path; a failed search leaves just the
                // TraceIn entry.
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Lists every UserLookup2 info. The wrapper passes the collection back without copying or
        /// changing it.
        /// </summary>
        public override UserLookup2InfoCollection GetAllUserLookup2Infos(DBSession session)
        {
            UserLookup2InfoCollection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetAllUserLookup2Infos(session);
                collection = _interceptor.GetAllUserLookup2Infos(session);
                if (Observer != null) Observer.PostGetAllUserLookup2Infos(session);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Single UserLookup2 info fetch by untyped id, with the id forwarded unchanged.
        /// </summary>
        public override UserLookup2Info GetUserLookup2Info(DBSession session, object id)
        {
            UserLookup2Info udf2;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup2Info(session, id);
                udf2 = _interceptor.GetUserLookup2Info(session, id);
                if (Observer != null) Observer.PostGetUserLookup2Info(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf2;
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
        /// UserLookup2Info overload of Convert. Overload resolution on info picks both this method
        /// and its observer hooks.
        /// </summary>
        public override UserLookup2 Convert(DBSession session, UserLookup2Info info)
        {
            UserLookup2 udf2;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreConvert(session, info);
                // Delegates the conversion itself; this class adds only tracing, hooks and
                // exception translation around it.
                udf2 = _interceptor.Convert(session, info);
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf2;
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
        /// Persists a UserLookup2. The pre-hook, the save and the post-hook all run in that fixed
        /// order inside one try block.
        /// </summary>
        public override void PersistUserLookup2(DBSession session, UserLookup2 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PrePersistUserLookup2(session, o);
                // Any non-BaseException thrown by the save is wrapped in AdministrationException
                // by the catch below.
                _interceptor.PersistUserLookup2(session, o);
                if (Observer != null) Observer.PostPersistUserLookup2(session, o);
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
        /// Reads the full UserLookup2 for an id. Whatever the interceptor returns, including null,
        /// is returned unchanged.
        /// </summary>
        public override UserLookup2 GetUserLookup2(DBSession session, object id)
        {
            UserLookup2 udf2;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup2(session, id);
                udf2 = _interceptor.GetUserLookup2(session, id);
                if (Observer != null) Observer.PostGetUserLookup2(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf2;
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
        /// Deletes a UserLookup2. An exception from the observer or from the interceptor ends the
        /// call before TraceOut runs.
        /// </summary>
        public override void DeleteUserLookup2(DBSession session, UserLookup2 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreDeleteUserLookup2(session, o);
                _interceptor.DeleteUserLookup2(session, o);
                if (Observer != null) Observer.PostDeleteUserLookup2(session, o);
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
        /// Name search for UserLookup2 entries. udfName is not checked, so null or empty strings
        /// reach the interceptor as given.
        /// </summary>
        public override UserLookup2Collection FindUserLookup2ByName(DBSession session, string udfName)
        {
            UserLookup2Collection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreFindUserLookup2ByName(session, udfName);
                collection = _interceptor.FindUserLookup2ByName(session, udfName);
                if (Observer != null) Observer.PostFindUserLookup2ByName(session, udfName);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Lists every UserLookup3 info, following the same sequence as the other list methods.
        /// </summary>
        public override UserLookup3InfoCollection GetAllUserLookup3Infos(DBSession session)
        {
            UserLookup3InfoCollection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                // The observer is read separately for the pre-hook and the post-hook, and each
                // read is null-checked on its own.
                if (Observer != null) Observer.PreGetAllUserLookup3Infos(session);
                collection = _interceptor.GetAllUserLookup3Infos(session);
                if (Observer != null) Observer.PostGetAllUserLookup3Infos(session);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Fetches one UserLookup3 info for an untyped id and returns the interceptor's result
        /// without checking it.
        /// </summary>
        public override UserLookup3Info GetUserLookup3Info(DBSession session, object id)
        {
            UserLookup3Info udf3;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup3Info(session, id);
                udf3 = _interceptor.GetUserLookup3Info(session, id);
                if (Observer != null) Observer.PostGetUserLookup3Info(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf3;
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
        /// UserLookup3Info overload of Convert. The static type of info decides which Convert and
        /// which observer hooks are used.
        /// </summary>
        public override UserLookup3 Convert(DBSession session, UserLookup3Info info)
        {
            UserLookup3 udf3;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreConvert(session, info);
                udf3 = _interceptor.Convert(session, info);
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf3;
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
        /// Saves a UserLookup3. There is no return value, so callers detect failure only through
        /// the exception, which is either a BaseException or an AdministrationException.
        /// </summary>
        public override void PersistUserLookup3(DBSession session, UserLookup3 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PrePersistUserLookup3(session, o);
                // Persistence itself is entirely up to the interceptor; this method neither checks
                // nor changes o.
                _interceptor.PersistUserLookup3(session, o);
                if (Observer != null) Observer.PostPersistUserLookup3(session, o);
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
        /// Reads the full UserLookup3 for an id, as opposed to GetUserLookup3Info, which returns
        /// the info form.
        /// </summary>
        public override UserLookup3 GetUserLookup3(DBSession session, object id)
        {
            UserLookup3 udf3;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup3(session, id);
                udf3 = _interceptor.GetUserLookup3(session, id);
                if (Observer != null) Observer.PostGetUserLookup3(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf3;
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
        /// Deletes a UserLookup3. The hooks bracket the delete, and the post-hook is skipped when
        /// the delete throws.
        /// </summary>
        public override void DeleteUserLookup3(DBSession session, UserLookup3 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreDeleteUserLookup3(session, o);
                _interceptor.DeleteUserLookup3(session, o);
                if (Observer != null) Observer.PostDeleteUserLookup3(session, o);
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
        /// Name search for UserLookup3 entries. The interceptor's collection is returned exactly as
        /// received.
        /// </summary>
        public override UserLookup3Collection FindUserLookup3ByName(DBSession session, string udfName)
        {
            UserLookup3Collection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreFindUserLookup3ByName(session, udfName);
                collection = _interceptor.FindUserLookup3ByName(session, udfName);
                if (Observer != null) Observer.PostFindUserLookup3ByName(session, udfName);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Lists every UserLookup4 info through the same wrapper sequence as the other lookup
        /// families.
        /// </summary>
        public override UserLookup4InfoCollection GetAllUserLookup4Infos(DBSession session)
        {
            UserLookup4InfoCollection collection;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetAllUserLookup4Infos(session);
                collection = _interceptor.GetAllUserLookup4Infos(session);
                if (Observer != null) Observer.PostGetAllUserLookup4Infos(session);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return collection;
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
        /// Fetches a single UserLookup4 info for an untyped id, which is forwarded unchanged to the
        /// hooks and the interceptor.
        /// </summary>
        public override UserLookup4Info GetUserLookup4Info(DBSession session, object id)
        {
            UserLookup4Info udf4;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup4Info(session, id);
                udf4 = _interceptor.GetUserLookup4Info(session, id);
                if (Observer != null) Observer.PostGetUserLookup4Info(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf4;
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
        /// UserLookup4Info overload of Convert, selected, together with its observer hooks, by the
        /// compile-time type of info.
        /// </summary>
        public override UserLookup4 Convert(DBSession session, UserLookup4Info info)
        {
            UserLookup4 udf4;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreConvert(session, info);
                udf4 = _interceptor.Convert(session, info);
                if (Observer != null) Observer.PostConvert(session, info);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf4;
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
        /// Saves a UserLookup4. The pre-hook, the interceptor call and the post-hook run in that
        /// order, and an exception stops everything after the point where it occurs.
        /// </summary>
        public override void PersistUserLookup4(DBSession session, UserLookup4 o)
        {
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PrePersistUserLookup4(session, o);
                // A failure here skips the post-hook and TraceOut, then goes through the same two
                // catch clauses as every other method.
                _interceptor.PersistUserLookup4(session, o);
                if (Observer != null) Observer.PostPersistUserLookup4(session, o);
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
        /// Reads the full UserLookup4 for an id. Like every getter here, it relies on the
        /// interceptor for missing-record behaviour.
        /// </summary>
        public override UserLookup4 GetUserLookup4(DBSession session, object id)
        {
            UserLookup4 udf4;
            try
            {
                Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);
                if (Observer != null) Observer.PreGetUserLookup4(session, id);
                // The returned object comes straight from the interceptor; the observer hooks see
                // only session and id.
                udf4 = _interceptor.GetUserLookup4(session, id);
                if (Observer != null) Observer.PostGetUserLookup4(session, id);
                Log.TraceOut(ServiceLoggingCategory, stopwatch);
                return udf4;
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
        #endregion

    }
}
