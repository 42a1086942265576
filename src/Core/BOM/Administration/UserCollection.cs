using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="User"/>.
    /// </summary>
    public class UserCollection : BOMCollection<User>
    {
        public UserCollection()
        {
        }

        public UserCollection(IList items) : base(items)
        {
        }
    }
}
