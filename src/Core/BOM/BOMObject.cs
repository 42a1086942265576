namespace BrariVan.Core.BOM
{
    /// <summary>
    /// Base of the stored business objects.
    /// </summary>
    public abstract class BOMObject : IBOMObjectWithId
    {
        /// <summary>
        /// The key.
        /// </summary>
        public int Id { get; set; }
    }
}
