using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup5"/> records.
    /// </summary>
    public sealed class UserLookup5DAO : BaseDAO<UserLookup5DAO, UserLookup5, UserLookup5Info, UserLookup5Collection, UserLookup5InfoCollection>
    {
    }
}
