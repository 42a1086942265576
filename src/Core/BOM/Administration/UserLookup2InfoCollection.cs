namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup2Info"/>.
    /// </summary>
    public class UserLookup2InfoCollection : BOMCollection<UserLookup2Info>
    {
    }
}
