using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentInfo"/>.
    /// </summary>
    public class DepartmentInfoCollection : BOMCollection<DepartmentInfo>
    {
        public DepartmentInfoCollection()
        {
        }

        public DepartmentInfoCollection(IList items) : base(items)
        {
        }
    }
}
