// Stand-in for the licence server (outside this program). It always refuses: see Licensing.cs.
namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// The items a licence can grant.
    /// </summary>
    public enum LicenseItemName
    {
        NamedUsers,
        ConcurrentUsers,
        WebEndUsers,
        UserSyncConnectors
    }
}
