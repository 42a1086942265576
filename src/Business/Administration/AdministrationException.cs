using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// A failure of the Administration service. Any other exception a call meets reaches the caller wrapped in one.
    /// </summary>
    public class AdministrationException : BaseException
    {
        public AdministrationException(Exception innerException)
            : base(innerException, null)
        {
        }

        public AdministrationException(Enum errorCode, params object[] arguments)
            : base(errorCode, arguments)
        {
        }

        public AdministrationException(Exception innerException, Enum errorCode, params object[] arguments)
            : base(innerException, errorCode, arguments)
        {
        }
    }
}
