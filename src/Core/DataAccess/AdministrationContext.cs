using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Configuration;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// The EF Core context over the SQLite database. An entity whose table or columns have names the code spells out
    /// is mapped by its own IEntityTypeConfiguration; the others by convention (table named after the type, key Id).
    /// </summary>
    internal sealed class AdministrationContext : DbContext
    {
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
            // SQLite's like() folds case for A-Z only; this one, which EF.Functions.Like with an escape calls, folds every letter.
            ((SqliteConnection)context.Database.GetDbConnection()).CreateFunction<string, string, string, bool?>("like", Like, true);
            lock (InitializeLock)
            {
                if (!_initialized)
                {
                    if (context.Database.EnsureCreated())
                    {
                        Seed(context);
                    }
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
            modelBuilder.Entity<Announcement>();
            modelBuilder.Entity<DepartmentNumber>();
            modelBuilder.Entity<LicenseType>();
            modelBuilder.Entity<Network>();
            modelBuilder.Entity<Priority>();
            modelBuilder.Entity<UserLookup1>();
            modelBuilder.Entity<UserLookup2>();
            modelBuilder.Entity<UserLookup3>();
            modelBuilder.Entity<UserLookup4>();
            modelBuilder.Entity<UserLookup5>();
            modelBuilder.Entity<UserLookup6>();
            modelBuilder.Entity<UserLookup7>();
            modelBuilder.Entity<UserLookup8>();
            modelBuilder.Entity<UserSession>();
            modelBuilder.Entity<Vendor>();
            modelBuilder.Entity<BaseAttachment>();
            modelBuilder.Entity<GridView>();
            modelBuilder.Entity<GuidedTaskLog>();
            modelBuilder.Entity<Asset>();
            modelBuilder.Entity<SystemLogMessage>();
        }

        private static string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("DataAccess");
                    SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder(section.GetStringParameterValue("ConnectionString", true));
                    if (!Path.IsPathRooted(builder.DataSource))
                    {
                        builder.DataSource = Path.Combine(AppContext.BaseDirectory, builder.DataSource);
                    }
                    _connectionString = builder.ToString();
                }
                return _connectionString;
            }
        }

        /// <summary>
        /// SQL's "value LIKE pattern ESCAPE escape", ignoring case as the search does: '%' any text, '_' one character.
        /// </summary>
        private static bool? Like(string pattern, string value, string escape)
        {
            if (pattern == null || value == null)
            {
                return null;
            }
            StringBuilder regex = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                if (pattern[i].ToString() == escape && i + 1 < pattern.Length)
                {
                    regex.Append(Regex.Escape(pattern[++i].ToString()));
                }
                else
                {
                    regex.Append(pattern[i] == '%' ? ".*" : pattern[i] == '_' ? "." : Regex.Escape(pattern[i].ToString()));
                }
            }
            return Regex.IsMatch(value, regex.Append("\\z").ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        }

        /// <summary>
        /// The seed rows of a new database: one licence type per value and the public default policy.
        /// </summary>
        private static void Seed(AdministrationContext context)
        {
            foreach (LicenseTypeValue value in Enum.GetValues(typeof(LicenseTypeValue)).Cast<LicenseTypeValue>().Distinct())
            {
                context.Add(new LicenseType(value));
            }
            Policy policy = new Policy();
            policy.Name = "Default";
            policy.IsPublic = true;
            policy.IsDefault = true;
            context.Add(policy);
            context.SaveChanges();
        }
    }
}
