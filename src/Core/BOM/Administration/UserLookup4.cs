namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 4.
    /// </summary>
    public class UserLookup4 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
