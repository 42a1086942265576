using System.Collections;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// A list of <see cref="GuidedTaskLog"/>.
    /// </summary>
    public class GuidedTaskLogCollection : BOMCollection<GuidedTaskLog>
    {
        public GuidedTaskLogCollection()
        {
        }

        public GuidedTaskLogCollection(IList items) : base(items)
        {
        }
    }
}
