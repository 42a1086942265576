using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="DepartmentNumber"/> to the table DepartmentNumber.
    /// </summary>
    internal sealed class DepartmentNumberConfiguration : IEntityTypeConfiguration<DepartmentNumber>
    {
        public void Configure(EntityTypeBuilder<DepartmentNumber> builder)
        {
            builder.ToTable("DepartmentNumber");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Number).HasMaxLength(50);
        }
    }
}
