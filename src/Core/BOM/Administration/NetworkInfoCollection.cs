using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="NetworkInfo"/>.
    /// </summary>
    public class NetworkInfoCollection : BOMCollection<NetworkInfo>
    {
        public NetworkInfoCollection()
        {
        }

        public NetworkInfoCollection(IList items) : base(items)
        {
        }
    }
}
