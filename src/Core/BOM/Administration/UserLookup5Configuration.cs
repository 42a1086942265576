using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup5"/> to the table UserLookup5.
    /// </summary>
    internal sealed class UserLookup5Configuration : IEntityTypeConfiguration<UserLookup5>
    {
        public void Configure(EntityTypeBuilder<UserLookup5> builder)
        {
            builder.ToTable("UserLookup5");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
