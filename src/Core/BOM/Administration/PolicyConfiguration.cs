/*
 * Maps Policy to its table and sets up the link from a policy to its technicians for Entity
 * Framework Core.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="Policy"/> to the table Policy.
    /// </summary>
    internal sealed class PolicyConfiguration : IEntityTypeConfiguration<Policy>
    {
        public void Configure(EntityTypeBuilder<Policy> builder)
        {
            builder.ToTable("Policy");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Name).HasMaxLength(100);
            // PolicyId is a shadow foreign key on STAF. Deleting a policy sets it to null on its
            // technicians instead of deleting them.
            builder.HasMany(e => e.Technicians).WithOne(t => t.Policy).HasForeignKey("PolicyId").OnDelete(DeleteBehavior.SetNull);
        }
    }
}
