namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup6Info"/>.
    /// </summary>
    public class UserLookup6InfoCollection : BOMCollection<UserLookup6Info>
    {
    }
}
