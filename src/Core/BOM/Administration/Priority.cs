namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A priority.
    /// </summary>
    public class Priority : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
