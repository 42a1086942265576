using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup3"/> records.
    /// </summary>
    public sealed class UserLookup3DAO : BaseDAO<UserLookup3DAO, UserLookup3, UserLookup3Info, UserLookup3Collection, UserLookup3InfoCollection>
    {
    }
}
