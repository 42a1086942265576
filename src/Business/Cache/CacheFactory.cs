using BrariVan.Core.Credential;

namespace BrariVan.Business.Cache
{
    /// <summary>
    /// Makes business caches.
    /// </summary>
    public static class CacheFactory
    {
        /// <summary>
        /// A new, empty cache. The lists are read under the credentials given to Cache.GetEntities, so the
        /// credentials here are not used (the code passes null).
        /// </summary>
        public static Cache GetInstance(SecurityCredentials credentials)
        {
            return new Cache();
        }
    }
}
