using BrariVan.Core.Credential;

namespace BrariVan.Business.ChangeManagement
{
    /// <summary>
    /// Hands out <see cref="ChangeManagement"/> instances.
    /// </summary>
    public static class ChangeManagementFactory
    {
        public static ChangeManagement GetInstance(SecurityCredentials credentials)
        {
            return new ChangeManagement();
        }
    }
}
