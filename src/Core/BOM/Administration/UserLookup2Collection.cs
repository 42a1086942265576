namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup2"/>.
    /// </summary>
    public class UserLookup2Collection : BOMCollection<UserLookup2>
    {
    }
}
