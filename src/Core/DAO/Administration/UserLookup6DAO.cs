using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup6"/> records.
    /// </summary>
    public sealed class UserLookup6DAO : BaseDAO<UserLookup6DAO, UserLookup6, UserLookup6Info, UserLookup6Collection, UserLookup6InfoCollection>
    {
    }
}
