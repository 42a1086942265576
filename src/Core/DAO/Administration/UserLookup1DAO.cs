using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="UserLookup1"/> records.
    /// </summary>
    public sealed class UserLookup1DAO : BaseDAO<UserLookup1DAO, UserLookup1, UserLookup1Info, UserLookup1Collection, UserLookup1InfoCollection>
    {
    }
}
