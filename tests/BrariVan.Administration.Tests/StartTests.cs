/*
 * Checks how the administration component starts, observes calls and ends. Two instances from the
 * factory are compared through reflection and must reach one implementation object. Disposing one
 * must leave the other working. An observer hooked into license-count calls records its pre and
 * post hooks and shows how an exception thrown there reaches the caller. The last test captures
 * standard error to check that license totals stay zero when the license check reports the license
 * as not valid.
 */
using System;
using System.IO;
using System.Reflection;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.Security;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using Xunit;
using static BrariVan.Administration.Tests.TestSession;
using AdminComponent = BrariVan.Business.Administration.Administration;

namespace BrariVan.Administration.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Records each hook as text, such as "Pre(Named)", so the order of hooks can be checked
        /// against one string; ThrowInPre makes the pre hook throw.
        /// </summary>
        private class RecordingObserver : AbstractAdministrationObserver
        {
            public string Calls = "";
            public Exception ThrowInPre;

            public override void PreGetTotalLicenseCount(LicenseTypeValue licenseTypeValue)
            {
                Calls += "Pre(" + licenseTypeValue + ")";
                if (ThrowInPre != null)
                {
                    throw ThrowInPre;
                }
            }

            public override void PostGetTotalLicenseCount(LicenseTypeValue licenseTypeValue)
            {
                Calls += "Post(" + licenseTypeValue + ")";
            }
        }

        private static object Implementation(AdminComponent administration)
        {
            // Reads the private _interceptor field, its SecureDelegator, and that object's private
            // impl field; renaming either private field breaks this helper.
            object interceptor = administration.GetType().GetField("_interceptor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(administration);
            object secure = ((AdministrationInterceptor)interceptor).SecureDelegator;
            return secure.GetType().GetField("impl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(secure);
        }

        [Fact]
        public void StartsThroughTheChainAndEndsOnDispose()
        {
            // The first instance is not in a using block because it is disposed partway through
            // the test.
            AdminComponent first = AdministrationFactory.GetInstance(Credentials);
            using (AdminComponent second = AdministrationFactory.GetInstance(Credentials))
            {
                InstanceInformation information = first.GetInstanceInformation();
                Assert.Equal("Administration", information.ServiceName);
                Assert.Equal("Component", information.ServiceType);
                Assert.Equal(ComponentInstanceType.Local.ToString(), information.InstanceType);
                Assert.Equal("BrariVan.Business.Administration.BasicAdministrationImpl.BasicAdministrationImpl", information.ImplementationClassName);
                Assert.Equal(typeof(AdministrationFactory).Assembly.GetName().Version.ToString(), information.AssemblyVersion);

                // Singleton as shipped: both wrappers reach one implementation.
                Assert.Equal("BasicAdministrationImpl", Implementation(first).GetType().Name);
                Assert.Same(Implementation(first), Implementation(second));
                Assert.True(first.IsSelfServiceAutoCreateAllowed());

                first.OnReinit(Credentials);
                first.OnRelease();
                first.Dispose();
                // After OnReinit, OnRelease and Dispose, calls on the first wrapper throw
                // AdministrationException while the second wrapper keeps working.
                Assert.Throws<AdministrationException>(() => first.IsSelfServiceAutoCreateAllowed());
                Assert.True(second.IsSelfServiceAutoCreateAllowed());
            }

            using (Security security = SecurityFactory.GetInstance())
            {
                // Authenticating a component name with the wrong second part must be refused with
                // a BaseException.
                Assert.Throws<BaseException>(() => security.Authenticate(new ComponentName("Administration", "wrong")));
            }
        }

        [Fact]
        public void ObserverSeesEveryCallAndCanStopIt()
        {
            using (AdminComponent administration = AdministrationFactory.GetInstance(Credentials))
            {
                // Without an observer the named-licence total is zero.
                Assert.Equal(0, administration.GetTotalLicenseCount(LicenseTypeValue.Named));

                RecordingObserver observer = new RecordingObserver();
                administration.Observer = observer;
                administration.GetTotalLicenseCount(LicenseTypeValue.Concurrent);
                // Both hooks fire once, pre before post, each with the enum name of the argument.
                Assert.Equal("Pre(Concurrent)Post(Concurrent)", observer.Calls);

                observer.Calls = "";
                BaseException refusal = new BaseException(ErrorCode.ComponentInitializationError);
                observer.ThrowInPre = refusal;
                // A BaseException from the pre hook reaches the caller as the same instance, and
                // the post hook never runs.
                Assert.Same(refusal, Assert.Throws<BaseException>(() => administration.GetTotalLicenseCount(LicenseTypeValue.Named)));
                Assert.Equal("Pre(Named)", observer.Calls);

                observer.ThrowInPre = new InvalidOperationException("stop");
                // Any other exception from the hook is wrapped in AdministrationException with the
                // original as inner exception.
                AdministrationException wrapped = Assert.Throws<AdministrationException>(() => administration.GetTotalLicenseCount(LicenseTypeValue.Named));
                Assert.IsType<InvalidOperationException>(wrapped.InnerException);
            }
        }

        [Fact]
        public void LicenceTotalsAreZeroUnderTheRefusingLicenceServer()
        {
            // Standard error is swapped for a StringWriter to capture the log, and the finally
            // block restores it whatever the outcome.
            TextWriter standardError = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                using (AdminComponent administration = AdministrationFactory.GetInstance(Credentials))
                {
                    foreach (LicenseTypeValue value in new[] { LicenseTypeValue.Named, LicenseTypeValue.Concurrent, LicenseTypeValue.EndUser, LicenseTypeValue.Demo })
                    {
                        Assert.Equal(0, administration.GetTotalLicenseCount(value));
                    }
                }
            }
            finally
            {
                Console.SetError(standardError);
            }
            // The capture is checked only after standard error is restored.
            Assert.Contains("License not Valid", log.ToString());
        }
    }
}
