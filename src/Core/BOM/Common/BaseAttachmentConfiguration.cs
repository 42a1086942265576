using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// Maps <see cref="BaseAttachment"/> to the table Attachment.
    /// </summary>
    internal sealed class BaseAttachmentConfiguration : IEntityTypeConfiguration<BaseAttachment>
    {
        public void Configure(EntityTypeBuilder<BaseAttachment> builder)
        {
            builder.ToTable("Attachment");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(255);
        }
    }
}
