using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup7"/> to the table UserLookup7.
    /// </summary>
    internal sealed class UserLookup7Configuration : IEntityTypeConfiguration<UserLookup7>
    {
        public void Configure(EntityTypeBuilder<UserLookup7> builder)
        {
            builder.ToTable("UserLookup7");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
