using System.Collections.ObjectModel;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The objects a directory reader found.
    /// </summary>
    public class DirectoryObjectCollection : Collection<DirectoryObject>
    {
    }
}
