namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup8"/>.
    /// </summary>
    public class UserLookup8Collection : BOMCollection<UserLookup8>
    {
    }
}
