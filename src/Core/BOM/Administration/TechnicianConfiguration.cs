/*
 * Maps Technician to the table STAF, naming each column and limiting the length of each text
 * column. TextMessage is not mapped, because its values are stored in the technician's own
 * TEXTMSG_EMAIL and TEXTMSG_MAXLEN columns. The licence type and policy are auto-included, so any
 * query for technicians returns them with both navigations loaded, without an explicit Include.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Maps <see cref="Technician"/> to the table STAF; its licence type and policy are always loaded with it.
    /// </summary>
    internal sealed class TechnicianConfiguration : IEntityTypeConfiguration<Technician>
    {
        public void Configure(EntityTypeBuilder<Technician> builder)
        {
            builder.ToTable("STAF");
            builder.HasKey(e => e.Id);
            builder.Property(e => e.Id).HasColumnName("ID");
            builder.Property(e => e.Name).HasColumnName("NAME").HasMaxLength(100);
            builder.Property(e => e.Title).HasColumnName("TITLE").HasMaxLength(50);
            builder.Property(e => e.Phone).HasColumnName("PHONE").HasMaxLength(30);
            builder.Property(e => e.Extension).HasColumnName("EXT").HasMaxLength(10);
            builder.Property(e => e.Department).HasColumnName("DEPT").HasMaxLength(100);
            builder.Property(e => e.DepartmentNumber).HasColumnName("DEPT_NUM").HasMaxLength(50);
            builder.Property(e => e.EmailAddress).HasColumnName("EMAILADDR").HasMaxLength(100);
            builder.Property(e => e.Fax).HasColumnName("FAX").HasMaxLength(30);
            builder.Property(e => e.Login).HasColumnName("LOGIN").HasMaxLength(50);
            builder.Property(e => e.Password).HasColumnName("PASSWORD").HasMaxLength(255);
            builder.Property(e => e.DomainUser).HasColumnName("NTACCOUNT").HasMaxLength(100);
            builder.Property(e => e.Sid).HasColumnName("SID").HasMaxLength(100);
            builder.Property(e => e.Rate).HasColumnName("RATE");
            // Without a conversion, Entity Framework Core stores the enum as its underlying
            // integer, so reordering AuthorizationType's members changes the meaning of stored
            // rows.
            builder.Property(e => e.AuthorizationType).HasColumnName("AUTH_TYPE");
            // These internal properties are mapped explicitly, so the values behind TextMessage
            // are still stored.
            builder.Property(e => e.TextMessageEmailAddress).HasColumnName("TEXTMSG_EMAIL").HasMaxLength(100);
            builder.Property(e => e.TextMessageMaxLength).HasColumnName("TEXTMSG_MAXLEN");
            // TextMessage only forwards to the technician's own fields, so mapping it as well
            // would store those values twice.
            builder.Ignore(e => e.TextMessage);
            // LicenseType has only a getter; Entity Framework Core fills it through the
            // _licenseType field it finds by naming convention. The key is the shadow column
            // LicenseTypeId, and LicenseType has no list of technicians.
            builder.HasOne(e => e.LicenseType).WithMany().HasForeignKey("LicenseTypeId");
            builder.Navigation(e => e.LicenseType).AutoInclude();
            // The policy relationship and its foreign key are set up in PolicyConfiguration; here
            // it is only auto-included.
            builder.Navigation(e => e.Policy).AutoInclude();
        }
    }
}
