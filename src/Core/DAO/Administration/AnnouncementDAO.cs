using System;
using System.Linq;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Announcement"/> records.
    /// </summary>
    public sealed class AnnouncementDAO : EntityDAO<AnnouncementDAO, Announcement>
    {
        /// <summary>
        /// Every announcement, newest first.
        /// </summary>
        public AnnouncementCollection GetAllSorted(DBSession session)
        {
            return new AnnouncementCollection(Query(session).OrderByDescending(a => a.Date).ToList());
        }

        /// <summary>
        /// The announcements shown to self-service users, newest first.
        /// </summary>
        public AnnouncementCollection GetAllSelfServiceSorted(DBSession session)
        {
            return new AnnouncementCollection(Query(session).Where(a => a.ShowInSelfService).OrderByDescending(a => a.Date).ToList());
        }

        /// <summary>
        /// The number of announcements dated after lastCheckDate and up to currentDate.
        /// </summary>
        public int GetNewAnnouncementCount(DBSession session, DateTime lastCheckDate, DateTime currentDate)
        {
            return Query(session).Count(a => a.Date > lastCheckDate && a.Date <= currentDate);
        }
    }
}
