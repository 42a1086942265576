using System;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// No licence of the kind a change needs is free.
    /// </summary>
    public class LicenseUnavailableException : AdministrationException
    {
        public LicenseUnavailableException(Enum errorCode, params object[] arguments)
            : base(errorCode, arguments)
        {
        }
    }
}
