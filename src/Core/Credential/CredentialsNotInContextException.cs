using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Credential
{
    /// <summary>
    /// Thrown when a call needs the client's credentials and none are set for the current thread.
    /// </summary>
    public class CredentialsNotInContextException : BaseException
    {
        public CredentialsNotInContextException(CredentialsErrorCode errorCode)
            : base(errorCode)
        {
        }
    }
}
