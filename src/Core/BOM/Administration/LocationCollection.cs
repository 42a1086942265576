using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Location"/>.
    /// </summary>
    public class LocationCollection : BOMCollection<Location>
    {
        public LocationCollection()
        {
        }

        public LocationCollection(IList items) : base(items)
        {
        }
    }
}
