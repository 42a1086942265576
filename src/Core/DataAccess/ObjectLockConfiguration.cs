/*
 * Maps lock rows to the ObjectLock table, keyed on type name and object id together, so an object
 * has at most one lock row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Maps <see cref="ObjectLock"/> to the table ObjectLock.
    /// </summary>
    internal sealed class ObjectLockConfiguration : IEntityTypeConfiguration<ObjectLock>
    {
        public void Configure(EntityTypeBuilder<ObjectLock> builder)
        {
            builder.ToTable("ObjectLock");
            // LockTable's INSERT OR IGNORE relies on this composite key to keep the first holder
            // and drop any later insert.
            builder.HasKey(e => new { e.TypeName, e.ObjectId });
            builder.Property(e => e.TypeName).HasMaxLength(200);
            builder.Property(e => e.LockIdentifier).HasMaxLength(100);
        }
    }
}
