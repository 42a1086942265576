namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup5Info"/>.
    /// </summary>
    public class UserLookup5InfoCollection : BOMCollection<UserLookup5Info>
    {
    }
}
