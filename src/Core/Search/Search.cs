/*
 * Finds the keys of rows that match search terms, then loads chosen columns of those rows into a
 * DataSet. Find reads the table, key column and searched columns from the named section of
 * config/Search.xml, scans every row and keeps the keys where each term appears.
 * GetSearchResultsAsDataSet takes such a key list and, through ReadTable, runs one keyed query per
 * table definition over a single connection. Each public call opens its own DBSession and closes
 * it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// Runs the searches config/Search.xml describes and reads the matching rows into data sets.
    /// </summary>
    public class Search : IDisposable
    {
        /// <summary>
        /// Used by Find; GetSearchResultsAsDataSet uses the credentials passed to it instead.
        /// </summary>
        private readonly SecurityCredentials _credentials;

        internal Search(SecurityCredentials credentials)
        {
            _credentials = credentials;
        }

        /// <summary>
        /// One table per table definition: the key column (int) and the listed columns of the rows whose keys are in results.
        /// </summary>
        public DataSet GetSearchResultsAsDataSet(SecurityCredentials credentials, List<int> results, TableDefinitionCollection tableDefinitions)
        {
            DataSet dataSet = new DataSet();
            DBSession session = DBSession.OpenNew(credentials);
            try
            {
                using (session.Connect())
                {
                    DbConnection connection = session.Context.Database.GetDbConnection();
                    // Tables are added in the order of the definitions; with an empty key list
                    // each table has its columns but no rows.
                    foreach (TableDefinition definition in tableDefinitions)
                    {
                        dataSet.Tables.Add(ReadTable(connection, definition, results));
                    }
                }
            }
            finally
            {
                // Runs even when connecting or a query throws, so the session is released; the
                // partly filled data set is then not returned.
                session.Close();
            }
            return dataSet;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The keys of the rows where every term occurs, ignoring case, in one of the searched columns.
        /// </summary>
        internal List<int> Find(string searchName, string searchTerms)
        {
            ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("Search").GetSubsection(searchName, true);
            string keyColumn = section.GetStringParameterValue("KeyColumn", true);
            string columns = section.GetStringParameterValue("Columns", true);
            // A null separator splits on whitespace, so "ann  smith" gives ["ann","smith"]; with
            // no terms, All is true for every row and every key is returned.
            string[] terms = searchTerms.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

            List<int> keys = new List<int>();
            DBSession session = DBSession.OpenNew(_credentials);
            try
            {
                using (session.Connect())
                using (DbCommand command = session.Context.Database.GetDbConnection().CreateCommand())
                {
                    // The terms are matched here rather than in SQL: SQLite's lower() changes ASCII letters only.
                    command.CommandText = "SELECT " + keyColumn + ", " + columns + " FROM " + section.GetStringParameterValue("Table", true);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Column 0 is the key, so only columns 1 to FieldCount-1 are searched,
                            // and a NULL converts to an empty string that matches no term. For
                            // example, the terms ann and smith match a row holding "Ann" and
                            // "Smithers", since each term occurs in some column.
                            if (terms.All(term => Enumerable.Range(1, reader.FieldCount - 1)
                                .Any(i => Convert.ToString(reader.GetValue(i)).Contains(term, StringComparison.OrdinalIgnoreCase))))
                            {
                                keys.Add(Convert.ToInt32(reader.GetValue(0)));
                            }
                        }
                    }
                }
            }
            finally
            {
                session.Close();
            }
            return keys;
        }

        private static DataTable ReadTable(DbConnection connection, TableDefinition definition, List<int> keys)
        {
            DataTable table = new DataTable(definition.Table);
            table.Columns.Add(definition.KeyColumn, typeof(int));
            StringBuilder sql = new StringBuilder("SELECT " + definition.KeyColumn);
            foreach (string column in definition.Columns)
            {
                // Columns are added in the same order as the SELECT list, so reader index i fills
                // table column i.
                table.Columns.Add(column, typeof(string));
                sql.Append(", " + column);
            }
            // The keys go in as one JSON array parameter, so any number of them fits.
            sql.Append(" FROM " + definition.Table + " WHERE " + definition.KeyColumn + " IN (SELECT value FROM json_each(@keys))");

            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql.ToString();
                // Keys 3 and 7 become "[3,7]"; a key listed twice still matches its row once, and
                // rows come back in database order, not key-list order.
                AddParameter(command, "@keys", "[" + string.Join(",", keys) + "]");
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        row[0] = Convert.ToInt32(reader.GetValue(0));
                        for (int i = 1; i < reader.FieldCount; i++)
                        {
                            // Non-null values are stored as their string form, which matches the
                            // string type given to every non-key column.
                            row[i] = reader.IsDBNull(i) ? DBNull.Value : (object)Convert.ToString(reader.GetValue(i));
                        }
                        table.Rows.Add(row);
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Sets only the name and the value, so the provider chooses the parameter type.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
