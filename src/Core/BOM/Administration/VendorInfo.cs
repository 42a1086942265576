namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Vendor"/>.
    /// </summary>
    public class VendorInfo : BOMInfo
    {
        public VendorInfo(Vendor entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
