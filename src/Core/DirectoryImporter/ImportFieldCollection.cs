using System.Collections.ObjectModel;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The field mappings of one kind of object at a location, in configuration order.
    /// </summary>
    public class ImportFieldCollection : Collection<ImportField>
    {
    }
}
