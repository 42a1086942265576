namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 6.
    /// </summary>
    public class UserLookup6 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
