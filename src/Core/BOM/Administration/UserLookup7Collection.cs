using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup7"/>.
    /// </summary>
    public class UserLookup7Collection : BOMCollection<UserLookup7>
    {
        public UserLookup7Collection()
        {
        }

        public UserLookup7Collection(IList items) : base(items)
        {
        }
    }
}
