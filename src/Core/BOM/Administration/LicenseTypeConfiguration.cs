using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="LicenseType"/> to the table LicenseType.
    /// </summary>
    internal sealed class LicenseTypeConfiguration : IEntityTypeConfiguration<LicenseType>
    {
        public void Configure(EntityTypeBuilder<LicenseType> builder)
        {
            builder.ToTable("LicenseType");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Value);
            builder.HasIndex(e => e.Value).IsUnique();
        }
    }
}
