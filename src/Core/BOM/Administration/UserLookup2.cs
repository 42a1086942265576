namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 2.
    /// </summary>
    public class UserLookup2 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
