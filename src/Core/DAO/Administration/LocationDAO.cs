using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Location"/> records.
    /// </summary>
    public sealed class LocationDAO : BaseDAO<LocationDAO, Location, LocationInfo, LocationCollection, LocationInfoCollection>
    {
    }
}
