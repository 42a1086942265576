using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup2"/> to the table UserLookup2.
    /// </summary>
    internal sealed class UserLookup2Configuration : IEntityTypeConfiguration<UserLookup2>
    {
        public void Configure(EntityTypeBuilder<UserLookup2> builder)
        {
            builder.ToTable("UserLookup2");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
