using BrariVan.Core.Credential;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// Gives the search service.
    /// </summary>
    public static class SearchFactory
    {
        public static Search GetInstance(SecurityCredentials credentials)
        {
            return new Search(credentials);
        }
    }
}
