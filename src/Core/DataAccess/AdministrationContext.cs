using System;
using System.IO;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The EF Core context over the SQLite database. Every entity is mapped by its own IEntityTypeConfiguration.
    /// </summary>
    internal sealed class AdministrationContext : DbContext
    {
        private const string DefaultConnectionString = "Data Source=BrariVan.db";

        private static readonly object InitializeLock = new object();
        private static bool _initialized;
        private static string _connectionString;

        private AdministrationContext()
        {
        }

        /// <summary>
        /// A new context; the schema and its seed rows are created on first use.
        /// </summary>
        internal static AdministrationContext Create()
        {
            AdministrationContext context = new AdministrationContext();
            lock (InitializeLock)
            {
                if (!_initialized)
                {
                    context.Database.EnsureCreated();
                    Seed(context);
                    _initialized = true;
                }
            }
            return context;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(AdministrationContext).Assembly);
        }

        private static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("DataAccess");
                    string value = section == null ? null : section.GetStringParameterValue("ConnectionString", false);
                    SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(value ?? DefaultConnectionString);
                    if (!Path.IsPathRooted(builder.DataSource))
                    {
                        builder.DataSource = Path.Combine(AppContext.BaseDirectory, builder.DataSource);
                    }
                    _connectionString = builder.ToString();
                }
                return _connectionString;
            }
        }

        private static void Seed(AdministrationContext context)
        {
            foreach (LicenseTypeValue value in Enum.GetValues(typeof(LicenseTypeValue)).Cast<LicenseTypeValue>().Distinct())
            {
                if (!context.Set<LicenseType>().Any(l => l.Value == value))
                {
                    context.Add(new LicenseType(value));
                }
            }
            if (!context.Set<Policy>().Any(p => p.IsDefault))
            {
                Policy policy = new Policy();
                policy.Name = "Default";
                policy.IsPublic = true;
                policy.IsDefault = true;
                context.Add(policy);
            }
            context.SaveChanges();
        }
    }
}
