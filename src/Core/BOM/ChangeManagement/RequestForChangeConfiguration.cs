/*
 * Maps RequestForChange to ChangeRequest with ChangeRequestId as key; VersionCount is stored in
 * versionCount, whose lower-case first letter differs from the property name, so the column is
 * named explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Maps <see cref="RequestForChange"/> to the table ChangeRequest.
    /// </summary>
    internal sealed class RequestForChangeConfiguration : IEntityTypeConfiguration<RequestForChange>
    {
        public void Configure(EntityTypeBuilder<RequestForChange> builder)
        {
            builder.ToTable("ChangeRequest");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("ChangeRequestId");
            builder.Property(e => e.VersionCount).HasColumnName("versionCount");
        }
    }
}
