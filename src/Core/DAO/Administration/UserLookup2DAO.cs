using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup2"/> records.
    /// </summary>
    public sealed class UserLookup2DAO : BaseDAO<UserLookup2DAO, UserLookup2, UserLookup2Info, UserLookup2Collection, UserLookup2InfoCollection>
    {
    }
}
