using System.Collections;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// A list of <see cref="GridView"/>.
    /// </summary>
    public class GridViewCollection : BOMCollection<GridView>
    {
        public GridViewCollection()
        {
        }

        public GridViewCollection(IList items) : base(items)
        {
        }
    }
}
