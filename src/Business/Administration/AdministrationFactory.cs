using BrariVan.Business.Administration.BasicAdministrationImpl;
using BrariVan.Core.Credential;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Hands out the Administration component for a caller's credentials. Dispose it when done.
    /// </summary>
    public static class AdministrationFactory
    {
        public static Administration GetInstance(SecurityCredentials credentials)
        {
            AdministrationLocal administration = new AdministrationLocal();
            administration.OnInit(credentials);
            administration.OnRegister();
            return administration;
        }
    }
}
