using System.Collections.ObjectModel;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The configured directory locations.
    /// </summary>
    public class DirectoryLocationCollection : Collection<DirectoryLocation>
    {
    }
}
