// Stand-in for the licence server (outside this program). It always refuses: see Licensing.cs.
using BrariVan.Core.Credential;

namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// Hands out connections to the licence server.
    /// </summary>
    public static class LicensingFactory
    {
        public static Licensing GetInstance(SecurityCredentials credentials)
        {
            return new Licensing();
        }
    }
}
