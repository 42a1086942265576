using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Network"/> records.
    /// </summary>
    public sealed class NetworkDAO : BaseDAO<NetworkDAO, Network, NetworkInfo, NetworkCollection, NetworkInfoCollection>
    {
    }
}
