using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup4"/> to the table UserLookup4.
    /// </summary>
    internal sealed class UserLookup4Configuration : IEntityTypeConfiguration<UserLookup4>
    {
        public void Configure(EntityTypeBuilder<UserLookup4> builder)
        {
            builder.ToTable("UserLookup4");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
