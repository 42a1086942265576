using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BrariVan.Core.BOM;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Generic data operations on a session: SQL statements and queries, object loading and locking, mapping data.
    /// </summary>
    public class DataAccess : IDisposable
    {
        /// <summary>
        /// Runs the SQL statement as given, in the session's transaction; returns the number of rows changed.
        /// </summary>
        public int BatchUpdate(DBSession session, string sql, Type mappedType)
        {
            session.BeginWork();
            return session.Context.Database.ExecuteSqlRaw(sql);
        }

        /// <summary>
        /// The object of the type with the id, or null. For an info type, the info built from its entity
        /// (the type of its constructor's parameter), with the entity's collections loaded.
        /// </summary>
        public object RetrieveObject(DBSession session, Type type, object id)
        {
            int key = Convert.ToInt32(id);
            if (!typeof(BOMInfo).IsAssignableFrom(type))
            {
                return session.Context.Find(type, key);
            }

            foreach (ConstructorInfo constructor in type.GetConstructors())
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length == 1 && typeof(BOMObject).IsAssignableFrom(parameters[0].ParameterType))
                {
                    object entity = RetrieveObject(session, parameters[0].ParameterType, key);
                    if (entity == null)
                    {
                        return null;
                    }
                    foreach (var collection in session.Context.Entry(entity).Collections)
                    {
                        collection.Load();
                    }
                    return constructor.Invoke(new object[] { entity });
                }
            }
            return null;
        }

        /// <summary>
        /// The object, locked with the identifier when possible; a user tells in WasLocked whether it got the lock.
        /// </summary>
        public object RetrieveObject(DBSession session, Type type, object id, string lockIdentifier)
        {
            object o = RetrieveObject(session, type, id);
            if (o != null)
            {
                bool locked = LockTable.Lock(session, type, Convert.ToInt32(id), lockIdentifier);
                BOM.Administration.User user = o as BOM.Administration.User;
                if (user != null)
                {
                    user.WasLocked = locked;
                }
            }
            return o;
        }

        /// <summary>
        /// Removes the object's lock, whoever holds it.
        /// </summary>
        public void UnlockObject(DBSession session, Type type, object id)
        {
            LockTable.Remove(session, type, Convert.ToInt32(id));
        }

        /// <summary>
        /// Runs the query on the session's connection; each result set fills a table with the next given name.
        /// </summary>
        public DataSet ExecuteSQLQueryAsDataSet(DBSession session, string sql, string[] tableNames, bool enforceConstraints)
        {
            DataSet dataSet = new DataSet();
            dataSet.EnforceConstraints = enforceConstraints;
            session.Context.Database.OpenConnection();
            try
            {
                using (DbCommand command = session.Context.Database.GetDbConnection().CreateCommand())
                {
                    command.CommandText = sql;
                    IDbContextTransaction transaction = session.Context.Database.CurrentTransaction;
                    if (transaction != null)
                    {
                        command.Transaction = transaction.GetDbTransaction();
                    }
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        int index = 0;
                        do
                        {
                            dataSet.Tables.Add(ReadTable(reader, index < tableNames.Length ? tableNames[index] : "Table" + index));
                            index++;
                        }
                        while (reader.NextResult());
                    }
                }
            }
            finally
            {
                session.Context.Database.CloseConnection();
            }
            return dataSet;
        }

        /// <summary>
        /// The database's current time (local, or UTC when universalTime).
        /// </summary>
        public DateTime GetCurrentServerTime(bool universalTime)
        {
            using (AdministrationContext context = AdministrationContext.Create())
            {
                string sql = universalTime
                    ? "SELECT strftime('%Y-%m-%d %H:%M:%f', 'now') AS Value"
                    : "SELECT strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime') AS Value";
                string value = context.Database.SqlQueryRaw<string>(sql).AsEnumerable().First();
                return DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// How the entity with the CLR full name is mapped, or null when it is not.
        /// </summary>
        public MappedClass GetMappedClass(string clrFullTypeName)
        {
            using (AdministrationContext context = AdministrationContext.Create())
            {
                IEntityType entityType = context.Model.FindEntityType(clrFullTypeName);
                if (entityType == null)
                {
                    return null;
                }
                MappedClass mappedClass = new MappedClass(clrFullTypeName);
                foreach (IProperty property in entityType.GetProperties())
                {
                    mappedClass.MappedProperties[property.Name] = new MappedProperty(property.Name, property.GetColumnName(), property.GetMaxLength());
                }
                return mappedClass;
            }
        }

        public void Dispose()
        {
        }

        private static DataTable ReadTable(DbDataReader reader, string tableName)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                rows.Add(values);
            }

            DataTable table = new DataTable(tableName);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                object sample = rows.Select(r => r[i]).FirstOrDefault(v => v != DBNull.Value);
                table.Columns.Add(reader.GetName(i), sample != null ? sample.GetType() : typeof(string));
            }
            foreach (object[] values in rows)
            {
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
