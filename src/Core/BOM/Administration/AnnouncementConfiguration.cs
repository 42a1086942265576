using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="Announcement"/> to the table Announcement.
    /// </summary>
    internal sealed class AnnouncementConfiguration : IEntityTypeConfiguration<Announcement>
    {
        public void Configure(EntityTypeBuilder<Announcement> builder)
        {
            builder.ToTable("Announcement");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Subject).HasMaxLength(100);
            builder.Property(e => e.Text).HasMaxLength(4000);
        }
    }
}
