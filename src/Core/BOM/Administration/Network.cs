namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A network.
    /// </summary>
    public class Network : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
