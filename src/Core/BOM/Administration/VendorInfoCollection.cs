namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="VendorInfo"/>.
    /// </summary>
    public class VendorInfoCollection : BOMCollection<VendorInfo>
    {
    }
}
