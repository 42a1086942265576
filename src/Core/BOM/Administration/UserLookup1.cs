namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 1.
    /// </summary>
    public class UserLookup1 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
