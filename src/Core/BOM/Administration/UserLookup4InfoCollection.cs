using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup4Info"/>.
    /// </summary>
    public class UserLookup4InfoCollection : BOMCollection<UserLookup4Info>
    {
        public UserLookup4InfoCollection()
        {
        }

        public UserLookup4InfoCollection(IList items) : base(items)
        {
        }
    }
}
