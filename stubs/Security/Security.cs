// Stand-in for the sign-in service, which lies outside this program. It accepts a component whose password is
// ComponentEncryption.CreateComponentPassword(name) and refuses any other.
using System;
using BrariVan.Core.Credential;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Encryption;

namespace BrariVan.Core.Security
{
    /// <summary>
    /// A connection to the sign-in service.
    /// </summary>
    public class Security : IDisposable
    {
        /// <summary>
        /// Administrator credentials for a component that gives its right password.
        /// </summary>
        public SecurityCredentials Authenticate(ComponentName componentName)
        {
            if (componentName.Password != ComponentEncryption.CreateComponentPassword(componentName.Name))
            {
                throw new BaseException(SecurityErrorCode.AuthenticationFailed, componentName.Name);
            }
            return new SecurityCredentials(componentName.Name, true);
        }

        public bool IsAdministrator(SecurityCredentials credentials)
        {
            return credentials != null && credentials.IsAdministrator;
        }

        public void Dispose()
        {
        }
    }
}
