using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="TechnicianInfo"/>.
    /// </summary>
    public class TechnicianInfoCollection : BOMCollection<TechnicianInfo>
    {
        public TechnicianInfoCollection()
        {
        }

        public TechnicianInfoCollection(IList items) : base(items)
        {
        }
    }
}
