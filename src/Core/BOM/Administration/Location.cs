namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A location that users refer to by name.
    /// </summary>
    public class Location : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
