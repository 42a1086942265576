using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserLookup3"/> to the table UserLookup3.
    /// </summary>
    internal sealed class UserLookup3Configuration : IEntityTypeConfiguration<UserLookup3>
    {
        public void Configure(EntityTypeBuilder<UserLookup3> builder)
        {
            builder.ToTable("UserLookup3");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
        }
    }
}
