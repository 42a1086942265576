/*
 * Adds technician lookups to the base DAO. Login, domain user, SID and department searches go
 * through MatchName on the named property, so they accept * as a wildcard. The GetBy variants take
 * the first of those matches, or null. Name lookups use the base Name property. The licence counts
 * filter on the related LicenseType's Value inside the query.
 */
using System.Collections;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes technicians.
    /// </summary>
    public sealed class TechnicianDAO : BaseDAO<TechnicianDAO, Technician, TechnicianInfo, TechnicianCollection, TechnicianInfoCollection>
    {
        public TechnicianCollection FindByDomainUser(DBSession session, string domainuser)
        {
            return MatchName(session, "DomainUser", domainuser);
        }

        public TechnicianCollection FindBySID(DBSession session, string sid)
        {
            return MatchName(session, "Sid", sid);
        }

        public TechnicianInfoCollection FindInfosByName(DBSession session, string name)
        {
            return ToInfoCollection(FindByName(session, name));
        }

        public TechnicianCollection Get(DBSession session, IdCollection technicianIds)
        {
            // Ids with no row are left out, and unlike GetAll no order is applied.
            return ToCollection(Query(session).Where(t => technicianIds.Contains(t.Id)));
        }

        public TechnicianCollection GetAllByLogin(DBSession session, string login)
        {
            return MatchName(session, "Login", login);
        }

        public TechnicianCollection GetAllByName(DBSession session, string name)
        {
            return FindByName(session, name);
        }

        public TechnicianCollection GetAllTechniciansWithEmail(DBSession session)
        {
            // Both null and empty addresses are left out; an address of only spaces still counts.
            return ToCollection(Query(session).Where(t => t.EmailAddress != null && t.EmailAddress != "").OrderBy(t => t.Id));
        }

        public IList GetByDepartment(DBSession session, string name)
        {
            // The typed TechnicianCollection is returned through the non-generic IList type.
            return MatchName(session, "Department", name);
        }

        public Technician GetByDomainUser(DBSession session, string domainUser)
        {
            // A pattern with * can match several technicians; only the first, in query order,
            // comes back.
            return First(FindByDomainUser(session, domainUser));
        }

        public Technician GetByLogin(DBSession session, string login)
        {
            return First(GetAllByLogin(session, login));
        }

        public Technician GetByName(DBSession session, string name)
        {
            // Same as the base Get: the first technician whose Name matches the pattern, or null.
            return Get(session, name);
        }

        public Technician GetBySID(DBSession session, string sid)
        {
            return First(FindBySID(session, sid));
        }

        public TechnicianInfo GetInfoByLogin(DBSession session, string login)
        {
            return ToInfo(GetByLogin(session, login));
        }

        /// <summary>
        /// The number of technicians holding the licence type.
        /// </summary>
        public int GetLicensedCount(DBSession session, LicenseTypeValue licenseTypeValue)
        {
            return Query(session).Count(t => t.LicenseType.Value == licenseTypeValue);
        }

        /// <summary>
        /// 1 when the technician holds the licence type, else 0.
        /// </summary>
        public int GetTechnicianLicensedCount(DBSession session, int id, LicenseTypeValue licenseTypeValue)
        {
            // Filters to one id, so the count is 0 when that id is absent or holds another licence
            // type.
            return Query(session).Count(t => t.Id == id && t.LicenseType.Value == licenseTypeValue);
        }
    }
}
