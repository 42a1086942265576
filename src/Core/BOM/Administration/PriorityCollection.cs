using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Priority"/>.
    /// </summary>
    public class PriorityCollection : BOMCollection<Priority>
    {
        public PriorityCollection()
        {
        }

        public PriorityCollection(IList items) : base(items)
        {
        }
    }
}
