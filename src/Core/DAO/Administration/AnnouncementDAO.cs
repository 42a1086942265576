using System;
using System.Collections;
using System.Linq;

using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Announcement"/> records.
    /// </summary>
    public sealed class AnnouncementDAO
    {
        private static readonly AnnouncementDAO _instance = new AnnouncementDAO();

        public static AnnouncementDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Inserts the announcement at once (in the session's transaction) and returns its new id.
        /// </summary>
        public object Create(DBSession session, Announcement o)
        {
            session.BeginWork();
            session.Context.Add(o);
            session.Context.SaveChanges();
            return o.Id;
        }

        /// <summary>
        /// Adds a new announcement or marks a stored one as changed; written by SaveChanges.
        /// </summary>
        public void Persist(DBSession session, Announcement o)
        {
            session.Context.Update(o);
        }

        /// <summary>
        /// Marks the announcement for deletion; written by SaveChanges.
        /// </summary>
        public void Delete(DBSession session, Announcement o)
        {
            session.Context.Remove(o);
        }

        public Announcement Retrieve(DBSession session, object id)
        {
            return session.Context.Set<Announcement>().Find(System.Convert.ToInt32(id));
        }

        /// <summary>
        /// Every announcement, newest first.
        /// </summary>
        public AnnouncementCollection GetAllSorted(DBSession session)
        {
            return new AnnouncementCollection(session.Context.Set<Announcement>().OrderByDescending(a => a.Date).ToList());
        }

        /// <summary>
        /// The announcements shown to self-service users, newest first.
        /// </summary>
        public AnnouncementCollection GetAllSelfServiceSorted(DBSession session)
        {
            IList items = session.Context.Set<Announcement>().Where(a => a.ShowInSelfService).OrderByDescending(a => a.Date).ToList();
            return new AnnouncementCollection(items);
        }

        /// <summary>
        /// The number of announcements dated after lastCheckDate and up to currentDate.
        /// </summary>
        public int GetNewAnnouncementCount(DBSession session, DateTime lastCheckDate, DateTime currentDate)
        {
            return session.Context.Set<Announcement>().Count(a => a.Date > lastCheckDate && a.Date <= currentDate);
        }
    }
}
