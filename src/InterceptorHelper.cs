/*
 * Resolves, once per process, which AdministrationInterceptor type to build, from the
 * InterceptorClass name in the deployment configuration, and hands each caller a new instance of
 * it. GetInterceptorInstance does the lookup on its first call under a double-checked lock and
 * caches the resolved Type in static fields. On every call it creates a fresh object, either of
 * that type or a plain AdministrationInterceptor when none is set. A lookup failure reaches the
 * first caller as an exception.
 */
using System;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
    [System.Diagnostics.DebuggerNonUserCode]
    internal static class InterceptorHelper
    {
        #region Static Members

        /// <summary>
        /// Serialises the one-time lookup so that concurrent first callers resolve the type only
        /// once.
        /// </summary>
        private static object _interceptorCreationLock = new object();

        /// <summary>
        /// Stays null when no class name is configured or the name did not resolve, which selects
        /// the base AdministrationInterceptor.
        /// </summary>
        private static Type _interceptorClassReflectedType = null;
        private static bool _interceptorClassInitialized = false;
        #endregion Static Members

        #region Static Methods

        /// <summary>
        /// The configured type must derive from AdministrationInterceptor and be creatable without
        /// arguments, or the create or cast throws here, outside the wrapping try.
        /// </summary>
        public static AdministrationInterceptor GetInterceptorInstance()
        {
                        AdministrationInterceptor interceptor = null;

                        // Fast path that avoids taking the lock once the lookup has run.
                        if (!_interceptorClassInitialized)
                        {
                                lock(_interceptorCreationLock)
                                {
                                        // Checked again because another thread may have finished
                                        // the lookup while this one waited for the lock.
                                        if (!_interceptorClassInitialized)
                                        {
                                                        // The flag is set once the lookup is over, so a call
                                                        // that skips the lock sees the resolved type. If the
                                                        // lookup throws, later calls do not retry it and use
                                                        // the base AdministrationInterceptor instead.
                                                        try
                                                        {
                                                                        string reflectedClassName = Administration.ConfigurationManager.DeploymentSpec.InterceptorClass;

                                                                        // A null or empty name leaves the cached type null,
                                                                        // so callers get the base interceptor.
                                                                        if (ValueUtility.IsNotEmptyOrNullString(reflectedClassName))
                                                                        {
                                                                                        // Type.GetType returns null rather than throwing for
                                                                                        // an unknown name, and it finds types outside the
                                                                                        // calling assembly and mscorlib only when the name
                                                                                        // is assembly-qualified.
                                                                                        _interceptorClassReflectedType = Type.GetType(reflectedClassName);

                                                                                        if (_interceptorClassReflectedType == null)
                                                                                        {
                                                                                                        throw new AdministrationException(Framework.ErrorHandling.ErrorCode.ComponentInitializationError,
                                                                                                                        "Service Interceptor type: " + reflectedClassName);
                                                                                        }
                                                                        }
                                                        }
                                                        catch(Framework.ErrorHandling.BaseException)
                                                        {
                                                                        // Framework exceptions pass through unchanged rather
                                                                        // than being wrapped a second time.
                                                                        throw;
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                                        // Any other failure, such as reading the
                                                                        // configuration, is wrapped with the original kept
                                                                        // as its inner exception.
                                                                        throw new AdministrationException(ex, Framework.ErrorHandling.ErrorCode.ComponentInitializationError, "Service Interceptor");
                                                        }
                                                        finally
                                                        {
                                                                        _interceptorClassInitialized = true;
                                                        }
                                        }
                                }
                        }

                        if (_interceptorClassReflectedType != null)
                        {
                                        // A new object is built on each call, so instances are
                                        // never shared between callers.
                                        interceptor = (AdministrationInterceptor)Activator.CreateInstance(_interceptorClassReflectedType);
                        }
                        else
                        {
                                        interceptor = new AdministrationInterceptor();
                        }

                        return interceptor;
        }
        #endregion Static Methods
    }
}
