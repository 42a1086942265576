/*
 * Tells Entity Framework Core how User rows are stored in TIUSER: the key column, each column's
 * name and maximum length, which properties stay unmapped, and the link to assigned assets.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="User"/> to the table TIUSER.
    /// </summary>
    internal sealed class UserConfiguration : IEntityTypeConfiguration<User>
    {
        public void Configure(EntityTypeBuilder<User> builder)
        {
            builder.ToTable("TIUSER");
            // Id comes from BOMObject but the column is USERID, so the explicit column name is
            // needed.
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("USERID");
            builder.Property(e => e.FullName).HasColumnName("FULLNAME").HasMaxLength(100);
            builder.Property(e => e.Title).HasColumnName("TITLE").HasMaxLength(50);
            builder.Property(e => e.Phone).HasColumnName("PHONE").HasMaxLength(30);
            builder.Property(e => e.EmailAddress).HasColumnName("EMAILADDR").HasMaxLength(100);
            builder.Property(e => e.Fax).HasColumnName("FAX").HasMaxLength(30);
            builder.Property(e => e.DepartmentNumber).HasColumnName("DEPT_NUM").HasMaxLength(50);
            builder.Property(e => e.Department).HasColumnName("DEPT").HasMaxLength(100);
            builder.Property(e => e.Location).HasColumnName("LOCATION").HasMaxLength(100);
            builder.Property(e => e.UserDefined1).HasColumnName("USERDEF_1").HasMaxLength(100);
            builder.Property(e => e.UserDefined2).HasColumnName("USERDEF_2").HasMaxLength(100);
            // Login is internal, so it is mapped because it is named here; the same holds for
            // NTAccount, SelfServiceIsLicensed, the two password flags and AuthorizationType.
            builder.Property(e => e.Login).HasColumnName("LOGIN").HasMaxLength(50);
            builder.Property(e => e.EmployeeId).HasColumnName("EMPLOYEE_ID").HasMaxLength(50);
            builder.Property(e => e.Password).HasColumnName("PASSWORD").HasMaxLength(255);
            builder.Property(e => e.NTAccount).HasColumnName("NTACCOUNT").HasMaxLength(100);
            builder.Property(e => e.Sid).HasColumnName("SID").HasMaxLength(100);
            builder.Property(e => e.LanguagePreference).HasColumnName("LANGUAGE");
            builder.Property(e => e.SelfServiceIsLicensed).HasColumnName("SS_LICENSED");
            builder.Property(e => e.MustChangePassword).HasColumnName("MustChangePassword");
            builder.Property(e => e.CannotChangePassword).HasColumnName("CannotChangePassword");
            builder.Property(e => e.AuthorizationType).HasColumnName("AUTH_TYPE");
            // SelfService is built in the User constructor and WasLocked is set per call, so
            // neither has a column.
            builder.Ignore(e => e.SelfService);
            builder.Ignore(e => e.WasLocked);
            // Assets link through Asset.UserId with no navigation back to User; deleting a user
            // sets its assets' UserId to null rather than deleting them.
            builder.HasMany(e => e.Assets).WithOne().HasForeignKey(a => a.UserId).OnDelete(DeleteBehavior.SetNull);
        }
    }
}
