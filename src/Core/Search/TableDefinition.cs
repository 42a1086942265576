using BrariVan.Utility.Common;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// A table whose matching rows a search result set holds: the table, its key column and the other columns to read.
    /// </summary>
    public class TableDefinition
    {
        private readonly string _table;
        private readonly string _keyColumn;
        private readonly StringList _columns = new StringList();

        public TableDefinition(string table, string keyColumn)
        {
            _table = table;
            _keyColumn = keyColumn;
        }

        public string Table
        {
            get { return _table; }
        }

        public string KeyColumn
        {
            get { return _keyColumn; }
        }

        /// <summary>
        /// The columns read besides the key column, in order.
        /// </summary>
        public StringList Columns
        {
            get { return _columns; }
        }
    }
}
