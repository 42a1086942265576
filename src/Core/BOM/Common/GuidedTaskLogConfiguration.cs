using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// Maps <see cref="GuidedTaskLog"/> to the table GuidedTaskLog.
    /// </summary>
    internal sealed class GuidedTaskLogConfiguration : IEntityTypeConfiguration<GuidedTaskLog>
    {
        public void Configure(EntityTypeBuilder<GuidedTaskLog> builder)
        {
            builder.ToTable("GuidedTaskLog");
            builder.HasKey(e => e.Id);
        }
    }
}
