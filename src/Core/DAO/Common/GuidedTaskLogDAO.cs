using System.Linq;

using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Common
{
    /// <summary>
    /// Reads and writes <see cref="GuidedTaskLog"/> entries.
    /// </summary>
    public sealed class GuidedTaskLogDAO : EntityDAO<GuidedTaskLogDAO, GuidedTaskLog>
    {
        /// <summary>
        /// Every entry of the technician.
        /// </summary>
        public GuidedTaskLogCollection GetAllByTechnicianId(DBSession session, int technicianId)
        {
            return new GuidedTaskLogCollection(Query(session).Where(g => g.TechnicianId == technicianId).ToList());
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
