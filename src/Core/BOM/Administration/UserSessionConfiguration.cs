using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="UserSession"/> to the table UserSession.
    /// </summary>
    internal sealed class UserSessionConfiguration : IEntityTypeConfiguration<UserSession>
    {
        public void Configure(EntityTypeBuilder<UserSession> builder)
        {
            builder.ToTable("UserSession");
            builder.HasKey(e => e.Id);
            builder.HasIndex(e => e.TechnicianId);
        }
    }
}
