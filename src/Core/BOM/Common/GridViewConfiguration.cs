using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// Maps <see cref="GridView"/> to the table GridView.
    /// </summary>
    internal sealed class GridViewConfiguration : IEntityTypeConfiguration<GridView>
    {
        public void Configure(EntityTypeBuilder<GridView> builder)
        {
            builder.ToTable("GridView");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.GridKey).HasMaxLength(100);
            builder.Property(e => e.Name).HasMaxLength(100);
            builder.Property(e => e.Type).HasMaxLength(20);
        }
    }
}
