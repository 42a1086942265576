using System.Collections;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads the technicians' signed-in sessions.
    /// </summary>
    public sealed class UserSessionDAO
    {
        private static readonly UserSessionDAO _instance = new UserSessionDAO();

        public static UserSessionDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The technicians that have a session.
        /// </summary>
        public TechnicianCollection GetAllLoggedInTechnicians(DBSession session)
        {
            IQueryable<UserSession> sessions = session.Context.Set<UserSession>();
            return new TechnicianCollection(session.Context.Set<Technician>().Where(t => sessions.Any(s => s.TechnicianId == t.Id)).OrderBy(t => t.Id).ToList());
        }

        /// <summary>
        /// The technician's sessions.
        /// </summary>
        public IList GetByTechnicianId(DBSession session, int id)
        {
            return session.Context.Set<UserSession>().Where(s => s.TechnicianId == id).ToList();
        }

        /// <summary>
        /// The number of technicians with a session that hold the licence type.
        /// </summary>
        public int GetTechniciansByLicenseTypeCount(DBSession session, LicenseTypeValue licenseTypeValue)
        {
            IQueryable<UserSession> sessions = session.Context.Set<UserSession>();
            return session.Context.Set<Technician>().Count(t => t.LicenseType.Value == licenseTypeValue && sessions.Any(s => s.TechnicianId == t.Id));
        }
    }
}
