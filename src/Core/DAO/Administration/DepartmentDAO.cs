using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="Department"/> records.
    /// </summary>
    public sealed class DepartmentDAO : BaseDAO<DepartmentDAO, Department, DepartmentInfo, DepartmentCollection, DepartmentInfoCollection>
    {
        /// <summary>
        /// The departments whose name matches (case-insensitive, <c>*</c> as wildcard).
        /// </summary>
        public DepartmentCollection GetDepartmentsByName(DBSession session, string departmentName)
        {
            return FindByName(session, departmentName);
        }

        /// <summary>
        /// The departments whose number matches (case-insensitive, <c>*</c> as wildcard).
        /// </summary>
        public DepartmentCollection GetDepartmentsByNumber(DBSession session, string number)
        {
            return MatchName(session, "Number", number);
        }
    }
}
