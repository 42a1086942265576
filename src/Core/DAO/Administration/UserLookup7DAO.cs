using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup7"/> records.
    /// </summary>
    public sealed class UserLookup7DAO : BaseDAO<UserLookup7DAO, UserLookup7, UserLookup7Info, UserLookup7Collection, UserLookup7InfoCollection>
    {
    }
}
