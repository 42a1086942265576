/*
 * Base list of business objects, built empty or by copying an untyped IList, where each item is
 * cast to T, so a wrong-typed item throws.
 */
using System.Collections;
using System.Collections.ObjectModel;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Base of the business object collections.
    /// </summary>
    public class BOMCollection<T> : Collection<T>
    {
        public BOMCollection()
        {
        }

        public BOMCollection(IList items)
        {
            foreach (object item in items)
            {
                Add((T)item);
            }
        }
    }
}
