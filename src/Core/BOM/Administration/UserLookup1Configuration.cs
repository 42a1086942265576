using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup1"/> to the table UserLookup1.
    /// </summary>
    internal sealed class UserLookup1Configuration : IEntityTypeConfiguration<UserLookup1>
    {
        public void Configure(EntityTypeBuilder<UserLookup1> builder)
        {
            builder.ToTable("UserLookup1");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
