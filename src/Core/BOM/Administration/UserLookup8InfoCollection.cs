using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup8Info"/>.
    /// </summary>
    public class UserLookup8InfoCollection : BOMCollection<UserLookup8Info>
    {
        public UserLookup8InfoCollection()
        {
        }

        public UserLookup8InfoCollection(IList items) : base(items)
        {
        }
    }
}
