namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An entry of user lookup list 3.
    /// </summary>
    public class UserLookup3 : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }
    }
}
