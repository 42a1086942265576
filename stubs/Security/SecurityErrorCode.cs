// Stand-in for the sign-in service (outside this program): see Security.cs.
namespace BrariVan.Core.Security
{
    /// <summary>
    /// Error codes of the sign-in service.
    /// </summary>
    public enum SecurityErrorCode
    {
        AuthenticationFailed
    }
}
