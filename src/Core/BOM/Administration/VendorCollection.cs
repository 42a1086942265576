namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Vendor"/>.
    /// </summary>
    public class VendorCollection : BOMCollection<Vendor>
    {
    }
}
