using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="VendorInfo"/>.
    /// </summary>
    public class VendorInfoCollection : BOMCollection<VendorInfo>
    {
        public VendorInfoCollection()
        {
        }

        public VendorInfoCollection(IList items) : base(items)
        {
        }
    }
}
