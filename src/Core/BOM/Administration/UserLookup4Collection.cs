using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup4"/>.
    /// </summary>
    public class UserLookup4Collection : BOMCollection<UserLookup4>
    {
        public UserLookup4Collection()
        {
        }

        public UserLookup4Collection(IList items) : base(items)
        {
        }
    }
}
