namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 8.
    /// </summary>
    public class UserLookup8 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
