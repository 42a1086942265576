using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup8"/> records.
    /// </summary>
    public sealed class UserLookup8DAO : BaseDAO<UserLookup8DAO, UserLookup8, UserLookup8Info, UserLookup8Collection, UserLookup8InfoCollection>
    {
    }
}
