using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.SystemLog
{
    /// <summary>
    /// Maps <see cref="SystemLogMessage"/> to the table SystemLogMessage.
    /// </summary>
    internal sealed class SystemLogMessageConfiguration : IEntityTypeConfiguration<SystemLogMessage>
    {
        public void Configure(EntityTypeBuilder<SystemLogMessage> builder)
        {
            builder.ToTable("SystemLogMessage");
            builder.HasKey(e => e.Id);
            builder.PrimitiveCollection(e => e.Parameters);
            builder.Property(e => e.Details).HasMaxLength(8000);
        }
    }
}
