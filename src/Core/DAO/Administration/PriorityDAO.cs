using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Priority"/> records.
    /// </summary>
    public sealed class PriorityDAO : BaseDAO<PriorityDAO, Priority, PriorityInfo, PriorityCollection, PriorityInfoCollection>
    {
    }
}
