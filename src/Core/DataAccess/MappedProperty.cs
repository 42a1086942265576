using System.Collections;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// A mapped property of an entity: its name, its columns (the first is the column name) and its maximum length.
    /// </summary>
    public class MappedProperty
    {
        internal MappedProperty(string name, string column, int? length)
        {
            Name = name;
            Columns = new ArrayList();
            Columns.Add(column);
            Length = length;
        }

        public string Name { get; private set; }

        public ArrayList Columns { get; private set; }

        public int? Length { get; private set; }
    }
}
