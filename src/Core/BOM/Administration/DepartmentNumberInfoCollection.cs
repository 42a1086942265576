using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentNumberInfo"/>.
    /// </summary>
    public class DepartmentNumberInfoCollection : BOMCollection<DepartmentNumberInfo>
    {
        public DepartmentNumberInfoCollection()
        {
        }

        public DepartmentNumberInfoCollection(IList items) : base(items)
        {
        }
    }
}
