using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup6"/> to the table UserLookup6.
    /// </summary>
    internal sealed class UserLookup6Configuration : IEntityTypeConfiguration<UserLookup6>
    {
        public void Configure(EntityTypeBuilder<UserLookup6> builder)
        {
            builder.ToTable("UserLookup6");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
