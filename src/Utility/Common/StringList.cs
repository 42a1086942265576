using System.Collections.Generic;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// A list of strings.
    /// </summary>
    public class StringList : List<string>
    {
    }
}
