using BrariVan.Core.BOM.Administration;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Vendor"/> records.
    /// </summary>
    public sealed class VendorDAO : BaseDAO<VendorDAO, Vendor, VendorInfo, VendorCollection, VendorInfoCollection>
    {
    }
}
