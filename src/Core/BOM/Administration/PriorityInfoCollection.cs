using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="PriorityInfo"/>.
    /// </summary>
    public class PriorityInfoCollection : BOMCollection<PriorityInfo>
    {
        public PriorityInfoCollection()
        {
        }

        public PriorityInfoCollection(IList items) : base(items)
        {
        }
    }
}
