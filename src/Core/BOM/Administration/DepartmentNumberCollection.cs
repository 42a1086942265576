using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentNumber"/>.
    /// </summary>
    public class DepartmentNumberCollection : BOMCollection<DepartmentNumber>
    {
        public DepartmentNumberCollection()
        {
        }

        public DepartmentNumberCollection(IList items) : base(items)
        {
        }
    }
}
