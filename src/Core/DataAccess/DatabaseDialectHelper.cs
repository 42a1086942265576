namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Adapts configured SQL to the database in use (SQLite).
    /// </summary>
    public static class DatabaseDialectHelper
    {
        /// <summary>
        /// Returns the query in SQLite's dialect. The configured queries are written in the SQL that SQLite
        /// reads, so they pass unchanged; their {0} placeholders and ';' separators stay.
        /// </summary>
        public static string NormalizeQuery(string query)
        {
            return query;
        }
    }
}
