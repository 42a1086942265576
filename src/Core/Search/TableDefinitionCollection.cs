using System.Collections.ObjectModel;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// The tables of a search result set.
    /// </summary>
    public class TableDefinitionCollection : Collection<TableDefinition>
    {
    }
}
