using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup8"/> to the table UserLookup8.
    /// </summary>
    internal sealed class UserLookup8Configuration : IEntityTypeConfiguration<UserLookup8>
    {
        public void Configure(EntityTypeBuilder<UserLookup8> builder)
        {
            builder.ToTable("UserLookup8");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
