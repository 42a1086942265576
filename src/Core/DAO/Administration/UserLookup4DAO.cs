using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup4"/> records.
    /// </summary>
    public sealed class UserLookup4DAO : BaseDAO<UserLookup4DAO, UserLookup4, UserLookup4Info, UserLookup4Collection, UserLookup4InfoCollection>
    {
    }
}
