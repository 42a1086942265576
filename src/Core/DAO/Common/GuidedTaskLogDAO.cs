using System.Linq;

using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Common
{
    /// <summary>
    /// Reads and writes <see cref="GuidedTaskLog"/> entries.
    /// </summary>
    public sealed class GuidedTaskLogDAO
    {
        private static readonly GuidedTaskLogDAO _instance = new GuidedTaskLogDAO();

        public static GuidedTaskLogDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Adds a new entry or marks a stored one as changed; written by SaveChanges.
        /// </summary>
        public void Persist(DBSession session, GuidedTaskLog o)
        {
            session.Context.Update(o);
        }

        /// <summary>
        /// Marks the entry for deletion; written by SaveChanges.
        /// </summary>
        public void Delete(DBSession session, GuidedTaskLog entry)
        {
            session.Context.Remove(entry);
        }

        public GuidedTaskLog Retrieve(DBSession session, object id)
        {
            return session.Context.Set<GuidedTaskLog>().Find(System.Convert.ToInt32(id));
        }

        /// <summary>
        /// Every entry of the technician.
        /// </summary>
        public GuidedTaskLogCollection GetAllByTechnicianId(DBSession session, int technicianId)
        {
            return new GuidedTaskLogCollection(session.Context.Set<GuidedTaskLog>().Where(g => g.TechnicianId == technicianId).ToList());
        }

        /// <summary>
        /// The newest entry of each of the technician's tasks.
        /// </summary>
        public GuidedTaskLogCollection GetByTechnicianId(DBSession session, int technicianId)
        {
            GuidedTaskLogCollection newest = new GuidedTaskLogCollection();
            foreach (IGrouping<int, GuidedTaskLog> task in GetAllByTechnicianId(session, technicianId).GroupBy(g => g.TaskId))
            {
                newest.Add(task.OrderByDescending(g => g.LogDate).ThenByDescending(g => g.Id).First());
            }
            return newest;
        }
    }
}
