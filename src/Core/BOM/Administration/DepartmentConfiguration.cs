/*
 * Tells Entity Framework Core how Department is stored: the table, the key and the column for each
 * property, with maximum lengths for the text columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="Department"/> to the table DEPT.
    /// </summary>
    internal sealed class DepartmentConfiguration : IEntityTypeConfiguration<Department>
    {
        public void Configure(EntityTypeBuilder<Department> builder)
        {
            builder.ToTable("DEPT");
            builder.HasKey(e => e.Id);
            // The key column is DEPT_ID, not ID as in LOCATION and STAF.
            builder.Property(e => e.Id).HasColumnName("DEPT_ID");
            builder.Property(e => e.Name).HasColumnName("NAME").HasMaxLength(100);
            // DEPT_NUM is also the column name STAF uses for a technician's department number.
            builder.Property(e => e.Number).HasColumnName("DEPT_NUM").HasMaxLength(50);
        }
    }
}
