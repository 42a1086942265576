using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="PolicyInfo"/>.
    /// </summary>
    public class PolicyInfoCollection : BOMCollection<PolicyInfo>
    {
        public PolicyInfoCollection()
        {
        }

        public PolicyInfoCollection(IList items) : base(items)
        {
        }
    }
}
