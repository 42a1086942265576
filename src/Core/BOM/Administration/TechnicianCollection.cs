using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Technician"/>.
    /// </summary>
    public class TechnicianCollection : BOMCollection<Technician>
    {
        public TechnicianCollection()
        {
        }

        public TechnicianCollection(IList items) : base(items)
        {
        }
    }
}
