using System;

namespace BrariVan.Core.Credential
{
    /// <summary>
    /// The identity a caller works under, as the sign-in service hands it out.
    /// </summary>
    public class SecurityCredentials
    {
        private readonly string _fullName;
        private readonly bool _isAdministrator;

        public SecurityCredentials(string fullName, bool isAdministrator)
        {
            _fullName = fullName;
            _isAdministrator = isAdministrator;
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public bool IsAdministrator
        {
            get { return _isAdministrator; }
        }
    }
}
