using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup1"/>.
    /// </summary>
    public class UserLookup1Collection : BOMCollection<UserLookup1>
    {
        public UserLookup1Collection()
        {
        }

        public UserLookup1Collection(IList items) : base(items)
        {
        }
    }
}
