using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Administration
{
    /// <summary>
    /// Reads and writes <see cref="DepartmentNumber"/> records; reads by name match the number.
    /// </summary>
    public sealed class DepartmentNumberDAO : BaseDAO<DepartmentNumberDAO, DepartmentNumber, DepartmentNumberInfo, DepartmentNumberCollection, DepartmentNumberInfoCollection>
    {
        protected override string NameProperty
        {
            get { return "Number"; }
        }

        /// <summary>
        /// The department numbers that match (case-insensitive, <c>*</c> as wildcard).
        /// </summary>
        public DepartmentNumberCollection FindByNumber(DBSession session, string number)
        {
            return FindByName(session, number);
        }
    }
}
