/*
 * Maps ChangeManagementPolicy to PolicyComponentUser for Entity Framework Core, storing the key in
 * PolicyComponentUserId; UserId keeps its own name and, being int?, may hold null.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// Maps <see cref="ChangeManagementPolicy"/> to the table PolicyComponentUser.
    /// </summary>
    internal sealed class ChangeManagementPolicyConfiguration : IEntityTypeConfiguration<ChangeManagementPolicy>
    {
        public void Configure(EntityTypeBuilder<ChangeManagementPolicy> builder)
        {
            builder.ToTable("PolicyComponentUser");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("PolicyComponentUserId");
            builder.Property(e => e.UserId).HasColumnName("UserId");
        }
    }
}
