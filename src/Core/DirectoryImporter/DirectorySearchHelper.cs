using BrariVan.Stubs.Ldap;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// Look-ups in a location's directory.
    /// </summary>
    public static class DirectorySearchHelper
    {
        /// <summary>
        /// The flat (NetBIOS) name of the domain at the LDAP URL, e.g. "CORP"; null when the directory has none.
        /// </summary>
        public static string GetFlatDomainName(string location)
        {
            return LdapServer.Connect(location).GetFlatDomainName();
        }
    }
}
