/*
 * Wraps the administration service so that every business call is timed, bracketed by optional
 * observer hooks, and forwarded to an interceptor. Any exception that is not a BaseException is
 * rewrapped as an AdministrationException. OnInit must run before any business call, because it
 * stores the credentials and builds the interceptor. To build it, GetImplementationInstance
 * creates a shared creation strategy from configuration under one static lock, obtains the
 * implementation, and hands it to the interceptor through an AdministrationSecure delegator.
 * OnRegister, OnRelease and OnDispose forward to the interceptor under the same lock, and
 * disposing drops the interceptor and observer for good.
 */
using System;
using System.Collections;

using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.DAO;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Filter;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
               public sealed partial class AdministrationLocal : Administration
               {
                              #region Static Members

                              /// <summary>
                              /// One static lock is shared by every wrapper instance. It guards
                              /// strategy setup, singleton reinitialisation, and interceptor
                              /// register, dispose and release.
                              /// </summary>
                              private static object ObjectLock = new object();

                              /// <summary>
                              /// These flags are static, so the log-once behaviour applies across
                              /// all instances, not per wrapper.
                              /// </summary>
                              private static bool _logOnDisposeError = true;
                              /// <summary>
                              /// Release failures have their own flag, separate from the dispose
                              /// flag. A logged dispose failure therefore never silences the first
                              /// release warning, and the reverse also holds.
                              /// </summary>
                              private static bool _logOnReleaseError = true;

                              #endregion Static Members

                              #region Instance Members

                              /// <summary>
                              /// Every public call follows the same order: start timing, pre-notify
                              /// the observer, delegate to the interceptor, post-notify, stop
                              /// timing. If the interceptor throws, neither the post-notification
                              /// nor the timing end is recorded.
                              /// </summary>
                              public override void PersistAnnouncement(DBSession session, Core.BOM.Administration.Announcement o)
                              {
                                  // The try also covers starting the stopwatch, so a failure in
                                  // Log.TraceIn is wrapped like any other. The catch order
                                  // matters: BaseException is caught first, so framework
                                  // exceptions pass through unchanged, and only the remaining
                                  // exceptions fall to the general handler.
                                  try
                                  {
                                                  // The stopwatch is local to the try block. It is
                                                  // handed to TraceOut only on the success path, so a
                                                  // failed call leaves an open trace entry with no
                                                  // matching end.
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  // The observer is optional. With no observer
                                                  // attached, only the timing and the delegation run.
                                                  if (null != Observer)
                                                  {
                                                        // A throw from the pre hook aborts the operation
                                                        // before the interceptor is called. The observer can
                                                        // therefore veto a persist simply by throwing.
                                                        Observer.PrePersistAnnouncement(session, o);
                                                  }

                                                  // _interceptor is null before OnInit and after
                                                  // OnDispose. A call made at those times raises a
                                                  // NullReferenceException, which is not a
                                                  // BaseException, so the caller receives an
                                                  // AdministrationException instead.
                                                  _interceptor.PersistAnnouncement(session, o);

                                                  // Observer is read again here rather than reused
                                                  // from the pre-check. If it was cleared in the
                                                  // meantime, for example by OnDispose on another
                                                  // thread, the post hook is skipped.
                                                  if (null != Observer)
                                                  {
                                                        // By the time this runs, the interceptor has already
                                                        // persisted the announcement. If the post hook
                                                        // throws, the caller sees a failure even though the
                                                        // persist took effect.
                                                        Observer.PostPersistAnnouncement(session, o);
                                                  }

                                                  // TraceOut is reached only after both hooks and the
                                                  // delegation succeed, so the logged duration
                                                  // includes the observer's own work.
                                                  Log.TraceOut(ServiceLoggingCategory, stopwatch);
                                    }
                                    catch (BaseException)
                                    {
                                                     // A bare throw keeps the original stack trace of the
                                                     // framework exception.
                                                     throw;
                                    }
                                    catch (Exception ex)
                                    {
                                                     // The original exception is passed to the
                                                     // AdministrationException constructor, so callers of
                                                     // this wrapper deal with a single exception type for
                                                     // all non-framework failures.
                                                     throw new AdministrationException(ex);
                                    }
                                }

                              /// <summary>
                              /// The observer is given the id but not the result, so it cannot see
                              /// or change what is returned.
                              /// </summary>
                              public override Core.BOM.Administration.Announcement GetAnnouncement(DBSession session, object id)
                              {
                                  // retVal is declared outside the try so the return after it can
                                  // use it. Every catch rethrows, so the return is reached only
                                  // once the interceptor has assigned retVal.
                                  Core.BOM.Administration.Announcement retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreGetAnnouncement(session, id);
                                                  }

                                                  // Whatever the interceptor returns, including null,
                                                  // is passed back to the caller unchanged. This
                                                  // wrapper neither checks nor copies the result.
                                                  retVal = _interceptor.GetAnnouncement(session, id);

                                                  if (null != Observer)
                                                  {
                                                        // The post hook receives the same id as the pre
                                                        // hook, so the observer can pair the two calls by
                                                        // their arguments.
                                                        Observer.PostGetAnnouncement(session, id);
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

                                  // The return is reached only when the whole try block completed
                                  // without an exception.
                                  return retVal;
                                }

                              /// <summary>
                              /// This call takes only the session, so the observer hooks also
                              /// receive nothing but the session.
                              /// </summary>
                              public override Core.BOM.Administration.LicenseTypeInfoCollection GetAllLicenseTypeInfos(DBSession session)
                              {
                                  Core.BOM.Administration.LicenseTypeInfoCollection retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreGetAllLicenseTypeInfos(session);
                                                  }

                                                  // The collection comes straight from the interceptor
                                                  // and is returned as is, whether empty or null.
                                                  retVal = _interceptor.GetAllLicenseTypeInfos(session);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostGetAllLicenseTypeInfos(session);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// Convert turns a LicenseTypeInfo into a LicenseType through the
                              /// interceptor. The observer sees the info argument but not the
                              /// converted result.
                              /// </summary>
                              public override Core.BOM.Administration.LicenseType Convert(DBSession session, Core.BOM.Administration.LicenseTypeInfo info)
                              {
                                  Core.BOM.Administration.LicenseType retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreConvert(session, info);
                                                  }

                                                  // A null info is not rejected here. It reaches the
                                                  // observer and the interceptor as is, and any
                                                  // failure it causes there surfaces as an
                                                  // AdministrationException, unless the interceptor
                                                  // throws a BaseException.
                                                  retVal = _interceptor.Convert(session, info);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostConvert(session, info);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// The id is an untyped object and is handed through without
                              /// checking. What it must contain is decided by the interceptor.
                              /// </summary>
                              public override Core.BOM.SystemLog.SystemLogMessage GetSystemLogMessage(DBSession session, object id)
                              {
                                  Core.BOM.SystemLog.SystemLogMessage retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreGetSystemLogMessage(session, id);
                                                  }

                                                  // The message comes straight from the interceptor,
                                                  // with the same timing and wrapping rules as the
                                                  // other calls.
                                                  retVal = _interceptor.GetSystemLogMessage(session, id);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostGetSystemLogMessage(session, id);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// technicianId may be null. It is passed to the observer and the
                              /// interceptor as is.
                              /// </summary>
                              public override Core.BOM.Common.GridViewCollection FindGridViews(DBSession session, string gridKey, string type, int? technicianId)
                              {
                                  Core.BOM.Common.GridViewCollection retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreFindGridViews(session, gridKey, type, technicianId);
                                                  }

                                                  // All four arguments reach the interceptor in the
                                                  // same order that the observer saw them.
                                                  retVal = _interceptor.FindGridViews(session, gridKey, type, technicianId);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostFindGridViews(session, gridKey, type, technicianId);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// DeleteGridView returns nothing, so the caller learns of success
                              /// only because no exception arrives.
                              /// </summary>
                              public override void DeleteGridView(DBSession session, Core.BOM.Common.GridView o)
                              {
                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreDeleteGridView(session, o);
                                                  }

                                                  // The deletion happens here. A post hook that throws
                                                  // afterwards reports a failure for a deletion that
                                                  // has already taken place.
                                                  _interceptor.DeleteGridView(session, o);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostDeleteGridView(session, o);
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
                              /// CreateAndLoadGridView takes a grid view, and the interceptor
                              /// returns a grid view that may or may not be the same object.
                              /// </summary>
                              public override Core.BOM.Common.GridView CreateAndLoadGridView(DBSession session, Core.BOM.Common.GridView o)
                              {
                                  Core.BOM.Common.GridView retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreCreateAndLoadGridView(session, o);
                                                  }

                                                  retVal = _interceptor.CreateAndLoadGridView(session, o);

                                                  if (null != Observer)
                                                  {
                                                        // The post hook is given the argument o, not retVal.
                                                        // It sees the created view only if the interceptor
                                                        // changed o itself.
                                                        Observer.PostCreateAndLoadGridView(session, o);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// The result is an untyped IList, and its element type is decided by
                              /// the interceptor.
                              /// </summary>
                              public override IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
                              {
                                  // The owner type id and owner id are plain integers and are not
                                  // checked here. Zero or negative values go to the interceptor as
                                  // given.
                                  IList retVal;

                                  try
                                  {
                                                  Stopwatch stopwatch = Log.TraceIn(ServiceLoggingCategory);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PreFindAttachments(session, ownerTypeId, ownerId);
                                                  }

                                                  // The list from the interceptor is returned without
                                                  // being checked for null or emptiness.
                                                  retVal = _interceptor.FindAttachments(session, ownerTypeId, ownerId);

                                                  if (null != Observer)
                                                  {
                                                        Observer.PostFindAttachments(session, ownerTypeId, ownerId);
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

                                  return retVal;
                                }

                              /// <summary>
                              /// Dispose is the public entry point of the disposal pattern, while
                              /// OnDispose does the actual lifecycle work.
                              /// </summary>
                              public override void Dispose()
                              {
                                  // The instance guard inside Dispose(bool) makes repeated calls
                                  // harmless.
                                  Dispose(true);
                                  // Finalization is suppressed because the managed cleanup has
                                  // already been done here.
                                  GC.SuppressFinalize(this);
                                }

                              private void Dispose(Boolean disposeManagedResources)
                              {
                                  // The guard makes repeated Dispose calls run OnDispose only once
                                  // per instance.
                                  if (!_disposed)
                                    {
                                                    // OnDispose catches exceptions from the
                                                    // interceptor's dispose itself, so a failed
                                                    // interceptor dispose still reaches the next line
                                                    // and marks the instance disposed. OnDispose is
                                                    // public, though, and calling it directly bypasses
                                                    // this guard.
                                                    OnDispose();
                                                    _disposed = true;
                                    }
                                }

                              #endregion Instance Members

                              #region Lifecycle methods

                              /// <summary>
                              /// OnInit must complete before any business method or OnRegister is
                              /// called, because only it assigns _interceptor.
                              /// </summary>
                              public override void OnInit(object initData)
                              {
                                  // Credentials are stored before the interceptor is built,
                                  // because both the implementation and the interceptor are
                                  // initialised with them. The cast throws if initData is not
                                  // SecurityCredentials.
                                  _credentials = (SecurityCredentials)initData;

                                  // Only interceptor setup is inside the try. An
                                  // InvalidCastException from the cast above is not rewrapped, so
                                  // it reaches the caller as is.
                                  try
                                  {
                                                   // A failure here leaves _interceptor unassigned for
                                                   // a first call, so later business calls fail with a
                                                   // wrapped NullReferenceException until OnInit
                                                   // succeeds.
                                                   InitializeInterceptorInstance();
                                    }
                                    catch (BaseException)
                                    {
                                                     // BaseException failures from setup, such as the
                                                     // strategy check in GetImplementationInstance, keep
                                                     // their own type and error code instead of being
                                                     // relabelled.
                                                     throw;
                                    }
                                    catch (Exception ex)
                                    {
                                                     // Non-framework failures during setup are reported
                                                     // as a component initialization error for this
                                                     // wrapper. Framework exceptions keep their own code.
                                                     throw new AdministrationException(ex, ErrorCode.ComponentInitializationError, "AdministrationLocal");
                                    }
                                }

                              /// <summary>
                              /// The initData argument is not used. Only the shared implementation
                              /// is reinitialised, and the interceptor of this wrapper is left as
                              /// it is.
                              /// </summary>
                              public override void OnReinit(object initData)
                              {
                                  // Reinitialisation goes to the implementation only when it is a
                                  // shared singleton. Per-call instances are built with current
                                  // credentials each time, so they need nothing here.
                                  if (IsCreationStrategyInitialized && CreationStrategy is SingletonInstanceCreationStrategy)
                                    {
                                                    // The lock keeps reinitialisation from overlapping
                                                    // with another wrapper's first-time setup, which
                                                    // initialises the same singleton under this lock. If
                                                    // the strategy is not built yet, nothing happens
                                                    // here, and the singleton is initialised later when
                                                    // it is first created.
                                                    lock (ObjectLock)
                                                    {
                                                            // The shared instance is reinitialised with the
                                                            // credentials this wrapper received in OnInit, not
                                                            // with initData.
                                                            BasicAdministrationImpl impl = (BasicAdministrationImpl)CreationStrategy.GetInstance(ImplementationClassName);
                                                            // Every wrapper that calls OnReinit reinitialises
                                                            // the same shared instance, each time with its own
                                                            // stored credentials.
                                                            impl.OnReinit(_credentials);
                                                    }
                                    }
                                }

                              /// <summary>
                              /// This builds the chain interceptor → secure delegator →
                              /// implementation and stores the interceptor in _interceptor for
                              /// every later call.
                              /// </summary>
                              private void InitializeInterceptorInstance()
                              {
                                                // The implementation is obtained first, so
                                                // configuration or creation failures surface before
                                                // a new interceptor is assigned.
                                                BasicAdministrationImpl impl = GetImplementationInstance();

                                                // The interceptor reaches the implementation only
                                                // through this secure delegator.
                                                IAdministrationSecureDelegator secureDelegator = new AdministrationSecure(impl);

                                                // A new interceptor is obtained for each wrapper
                                                // initialisation, even when the implementation
                                                // behind it is a shared singleton.
                                                _interceptor = InterceptorHelper.GetInterceptorInstance();
                                                // The interceptor is initialised before its
                                                // delegator is assigned, so OnInit runs with
                                                // credentials only and no delegator set.
                                                _interceptor.OnInit(_credentials);
                                                // After this assignment the wrapper is ready: the
                                                // business methods and OnRegister both depend on
                                                // _interceptor being set.
                                                _interceptor.SecureDelegator = secureDelegator;
                                }

                              /// <summary>
                              /// This method builds the creation strategy once for all wrappers and
                              /// returns an implementation, initialised according to the strategy
                              /// in use. It uses double-checked locking on the static lock and the
                              /// IsCreationStrategyInitialized flag.
                              /// </summary>
                              private BasicAdministrationImpl GetImplementationInstance()
                              {
                                                BasicAdministrationImpl impl = null;
                                                // The strategy type is read from configuration on
                                                // every call, outside the lock, even when the
                                                // strategy has long been built.
                                                InstanceCreationStrategyType instanceCreationStrategyType = ConfigurationManager.DeploymentSpec.InstanceCreationStrategy;

                                                // This unlocked check is the fast path. Once the
                                                // flag is set, later calls never take the lock here.
                                                if (!IsCreationStrategyInitialized)
                                                    {
                                                                    lock (ObjectLock)
                                                                    {
                                                                                // This second check inside the lock lets only the
                                                                                // first thread read the configuration and build the
                                                                                // strategy. Threads that were waiting on the lock
                                                                                // reuse the strategy already built.
                                                                                if (!IsCreationStrategyInitialized)
                                                                                {
                                                                                                // ImplementationClassName is assigned only during
                                                                                                // setup, and every later GetInstance call passes
                                                                                                // this value to the strategy.
                                                                                                ImplementationClassName = ConfigurationManager.DeploymentSpec.ImplementationClass;

                                                                                                Core.Configuration.ConfigurationSection configSection = Core.Configuration.RampComponentConfiguration.GetComponentFrameworkConfigurationSection();
                                                                                                // The configuration parameter name is the enum
                                                                                                // member name plus "InstanceCreationStrategy". For
                                                                                                // example, a Singleton strategy reads the "Class"
                                                                                                // attribute of the
                                                                                                // "SingletonInstanceCreationStrategy" parameter and
                                                                                                // creates that type by reflection.
                                                                                                String className = configSection.GetParameter(Enum.GetName(typeof(InstanceCreationStrategyType), instanceCreationStrategyType) + "InstanceCreationStrategy").GetAttribute("Class").Value;
                                                                                                // Type.GetType returns null when the class name
                                                                                                // cannot be resolved, and Activator.CreateInstance
                                                                                                // then throws ArgumentNullException. From OnInit
                                                                                                // that becomes a ComponentInitializationError, and
                                                                                                // the flag stays false, so the next initialisation
                                                                                                // tries again.
                                                                                                Type type = Type.GetType(className);
                                                                                                // The configured class needs a public parameterless
                                                                                                // constructor and must implement
                                                                                                // IInstanceCreationStrategy. Otherwise this line
                                                                                                // throws, and the flag is again left unset.
                                                                                                CreationStrategy = (IInstanceCreationStrategy)Activator.CreateInstance(type);
                                                                                                // The strategy's string form is logged so the
                                                                                                // configuration actually in use can be seen in the
                                                                                                // debug log.
                                                                                                Log.Debug(ServiceLoggingCategory, "Using " + CreationStrategy + " to obtain instance of BasicAdministrationImpl");
                                                                                }

                                                                                // This guard is reached only while holding the lock,
                                                                                // and it runs even when this thread did not build
                                                                                // the strategy.
                                                                                if (null == CreationStrategy)
                                                                                    {
                                                                                                    // Throwing here leaves IsCreationStrategyInitialized
                                                                                                    // false, so a later call re-enters the locked block
                                                                                                    // and attempts setup again from scratch.
                                                                                                    throw new AdministrationException(ErrorCode.ComponentInitializationError, "Administration Strategy");
                                                                                    }

                                                                                // A singleton implementation is shared by every
                                                                                // wrapper, so it is initialised exactly once, under
                                                                                // the lock, with the credentials of the wrapper that
                                                                                // got here first; a thread that waited on the lock skips it.
                                                                                if (!IsCreationStrategyInitialized && (CreationStrategy is SingletonInstanceCreationStrategy))
                                                                                    {
                                                                                                    // The singleton is fetched under the lock, so no
                                                                                                    // other wrapper can obtain it before its OnInit has
                                                                                                    // run.
                                                                                                    impl = (BasicAdministrationImpl)CreationStrategy.GetInstance(ImplementationClassName);
                                                                                                    // If this OnInit throws, CreationStrategy is already
                                                                                                    // assigned but the flag stays false. The next call
                                                                                                    // then rebuilds the strategy and tries the singleton
                                                                                                    // initialisation again.
                                                                                                    impl.OnInit(_credentials);
                                                                                    }

                                                                                // This flag is set last, after the strategy exists
                                                                                // and any singleton has been initialised. The
                                                                                // unlocked check above can then skip the lock
                                                                                // without seeing a half-built strategy.
                                                                                IsCreationStrategyInitialized = true;
                                                    } // End lock
                                    } // End if

                              // The implementation is still null here when the strategy is not a
                              // singleton, or when another thread already did the initialisation.
                              // In those cases an instance is fetched from the strategy outside
                              // the lock.
                              if (null == impl)
                              {
                                                // This GetInstance call runs outside the lock, so
                                                // the strategy itself must cope with concurrent
                                                // callers.
                                                impl = (BasicAdministrationImpl)CreationStrategy.GetInstance(ImplementationClassName);
                                                // Only instances created fresh on every call are
                                                // initialised here. A singleton fetched on this path
                                                // was already initialised by the thread that built
                                                // the strategy.
                                                if (CreationStrategy is AlwaysCreateInstanceCreationStrategy)
                                                    {
                                                                    // With the always-create strategy, each call returns
                                                                    // a new instance, and it gets the credentials of the
                                                                    // wrapper asking for it. For example, two wrappers
                                                                    // with different credentials get two instances, each
                                                                    // initialised with its own credentials.
                                                                    impl.OnInit(_credentials);
                                                    }
                                }

                                // This records on the implementation the strategy type this method
                                // read from configuration.
                                impl.CreationStrategyType = instanceCreationStrategyType;

                                // The returned implementation is then wrapped in the secure
                                // delegator by InitializeInterceptorInstance.
                                return impl;
                                } // End GetImplementationInstance

                              /// <summary>
                              /// OnRegister, like the business methods, depends on OnInit having
                              /// assigned _interceptor.
                              /// </summary>
                              public override void OnRegister()
                              {
                                try
                                    {
                                                    // Registration is serialised across all wrappers by
                                                    // the shared static lock.
                                                    lock (ObjectLock)
                                                    {
                                                            // If _interceptor is null, for example after
                                                            // dispose, the resulting NullReferenceException
                                                            // reaches the caller as an AdministrationException.
                                                            _interceptor.OnRegister();
                                                    }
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
                              /// OnDispose never rethrows exceptions from the interceptor's
                              /// dispose. It logs them at most once and always clears the
                              /// references in the finally block.
                              /// </summary>
                              public override void OnDispose()
                              {
                                    try
                                    {
                                                    lock (ObjectLock)
                                                    {
                                                            // The null check makes a second OnDispose harmless,
                                                            // since the first one already set _interceptor to
                                                            // null.
                                                            if (null != _interceptor)
                                                                    {
                                                                                    // The interceptor's dispose runs under the shared
                                                                                    // lock, so it cannot interleave with another
                                                                                    // wrapper's register, release or dispose.
                                                                                    _interceptor.OnDispose();
                                                                    }

                                                            // A dispose that succeeds re-arms the warning, so
                                                            // the next failure after a success is logged again.
                                                            _logOnDisposeError = true;
                                                    }
                                    }
                                    catch (Exception e)
                                    {
                                                    // This flag is static and shared by all wrappers.
                                                    // After one failed dispose is logged, further
                                                    // failures are silent until some dispose succeeds.
                                                    if (_logOnDisposeError)
                                                    {
                                                                    // Only the exception message is logged, not its type
                                                                    // or stack trace.
                                                                    Log.Warn(ServiceLoggingCategory, "Problems disposing Local Wrapper. Details: " + e.Message);
                                                                    // Clearing the flag silences dispose warnings for
                                                                    // every wrapper until some dispose succeeds and sets
                                                                    // it back.
                                                                    _logOnDisposeError = false; //logs-only-once
                                                                }
                                    }
                                    finally
                                    {
                                                    // The interceptor and observer are dropped even when
                                                    // the interceptor's dispose threw. A wrapper that
                                                    // has been disposed cannot serve calls afterwards.
                                                    _interceptor = null;
                                                    // Both references are cleared outside the lock. A
                                                    // business call already past its observer null check
                                                    // on another thread may still reach the post hook or
                                                    // the interceptor through the old references.
                                                    Observer = null;
                                                }
                                }

                              /// <summary>
                              /// OnRelease forwards the release to the interceptor but keeps the
                              /// wrapper usable, unlike OnDispose.
                              /// </summary>
                              public override void OnRelease()
                              {
                                    try
                                    {
                                                    lock (ObjectLock)
                                                    {
                                                                    // After a dispose, _interceptor is null, so a
                                                                    // release does nothing but set the release warning
                                                                    // flag back to true.
                                                                    if (null != _interceptor)
                                                                    {
                                                                                    // The interceptor's release runs under the shared
                                                                                    // static lock, serialised with every other wrapper's
                                                                                    // lifecycle calls.
                                                                                    _interceptor.OnRelease();
                                                                    }

                                                                    // A release that succeeds re-arms the warning, so a
                                                                    // later failure is logged again.
                                                                    _logOnReleaseError = true;
                                                    }
                                    }
                                    catch (Exception e)
                                    {
                                                    // Failures while releasing are logged once and then
                                                    // swallowed, never rethrown. Unlike dispose, the
                                                    // interceptor is kept.
                                                    if (_logOnReleaseError)
                                                    {
                                                                    // As with dispose, only the message text is logged,
                                                                    // and the exception is not rethrown to the caller.
                                                                    Log.Warn(ServiceLoggingCategory, "Problems releasing Local Wrapper. Details: " + e.Message);
                                                                    // Clearing this flag mutes release warnings across
                                                                    // all wrappers until the next successful release.
                                                                    _logOnReleaseError = false; //logs-only-once
                                                    }
                                    }
                                }

                              #endregion Lifecycle methods
               }
}
