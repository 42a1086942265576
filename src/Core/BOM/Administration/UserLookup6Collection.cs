using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup6"/>.
    /// </summary>
    public class UserLookup6Collection : BOMCollection<UserLookup6>
    {
        public UserLookup6Collection()
        {
        }

        public UserLookup6Collection(IList items) : base(items)
        {
        }
    }
}
