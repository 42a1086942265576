using System.Collections;
using System.Linq;

using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Filter;

namespace BrariVan.Core.DAO.Common
{
    /// <summary>
    /// Reads and writes <see cref="GridView"/> records.
    /// </summary>
    public sealed class GridViewDAO : EntityDAO<GridViewDAO, GridView>
    {
        /// <summary>
        /// Inserts the view at once (in the session's transaction) and returns it as stored.
        /// </summary>
        public GridView CreateAndLoad(DBSession session, GridView o)
        {
            Create(session, o);
            return o;
        }

        /// <summary>
        /// The views of a grid with the given type and technician (null: views of no technician), by DisplayOrder.
        /// </summary>
        public GridViewCollection FindViews(DBSession session, string gridKey, string type, int? technicianId)
        {
            IList views = Query(session)
                .Where(g => g.GridKey == gridKey && g.Type == type && g.TechnicianId == technicianId)
                .OrderBy(g => g.DisplayOrder).ToList();
            return new GridViewCollection(views);
        }

        /// <summary>
        /// The views that meet every criterion.
        /// </summary>
        public IList Retrieve(DBSession session, IList criteria)
        {
            return FilterHelper.Apply(Query(session), criteria, null).ToList();
        }

        /// <summary>
        /// One page (counted from 1) of the views that meet every criterion, in the given order.
        /// </summary>
        public IList Retrieve(DBSession session, IList criteria, IList orders, int page, int pageSize)
        {
            IQueryable<GridView> views = FilterHelper.Apply(Query(session), criteria, orders);
            return views.Skip((page - 1) * pageSize).Take(pageSize).ToList();
        }
    }
}
