namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// A saved view of a grid: a "System" view for everyone, or a "Local" view of one technician.
    /// </summary>
    public class GridView : BOMObject
    {
        /// <summary>
        /// The grid the view belongs to.
        /// </summary>
        public string GridKey { get; set; }

        /// <summary>
        /// The view name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// "System" or "Local".
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// The technician who owns the view, or null.
        /// </summary>
        public int? TechnicianId { get; set; }

        /// <summary>
        /// Sort key among the views of a grid.
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
