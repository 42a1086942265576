/*
 * Maps Decision to the Decision table with DecisionId as the key column; ChangeRequestId is a
 * plain int column, while ReviewerUserId, an int?, may hold null.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Maps <see cref="Decision"/> to the table Decision.
    /// </summary>
    internal sealed class DecisionConfiguration : IEntityTypeConfiguration<Decision>
    {
        public void Configure(EntityTypeBuilder<Decision> builder)
        {
            builder.ToTable("Decision");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("DecisionId");
            builder.Property(e => e.ChangeRequestId).HasColumnName("ChangeRequestId");
            builder.Property(e => e.ReviewerUserId).HasColumnName("ReviewerUserId");
        }
    }
}
