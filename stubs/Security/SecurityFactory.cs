// Stand-in for the sign-in service (outside this program): see Security.cs.
namespace BrariVan.Core.Security
{
    /// <summary>
    /// Hands out connections to the sign-in service.
    /// </summary>
    public static class SecurityFactory
    {
        public static Security GetInstance()
        {
            return new Security();
        }
    }
}
