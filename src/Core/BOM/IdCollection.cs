using System.Collections.Generic;

namespace BrariVan.Core.BOM
{
    /// <summary>
    /// A list of object ids.
    /// </summary>
    public class IdCollection : List<int>
    {
    }
}
