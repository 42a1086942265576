namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 7.
    /// </summary>
    public class UserLookup7 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
