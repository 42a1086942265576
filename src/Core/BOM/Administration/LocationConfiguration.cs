/*
 * Tells Entity Framework Core how Location is stored: the table LOCATION, keyed by ID, with a NAME
 * column of at most 100 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="Location"/> to the table LOCATION.
    /// </summary>
    internal sealed class LocationConfiguration : IEntityTypeConfiguration<Location>
    {
        public void Configure(EntityTypeBuilder<Location> builder)
        {
            builder.ToTable("LOCATION");
            builder.HasKey(e => e.Id);
            // Unlike DEPT, whose key column is DEPT_ID, this key column is ID.
            builder.Property(e => e.Id).HasColumnName("ID");
            builder.Property(e => e.Name).HasColumnName("NAME").HasMaxLength(100);
        }
    }
}
