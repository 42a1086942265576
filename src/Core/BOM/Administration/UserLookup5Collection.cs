namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup5"/>.
    /// </summary>
    public class UserLookup5Collection : BOMCollection<UserLookup5>
    {
    }
}
