namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A vendor.
    /// </summary>
    public class Vendor : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
