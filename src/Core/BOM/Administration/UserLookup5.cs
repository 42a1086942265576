namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 5.
    /// </summary>
    public class UserLookup5 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
