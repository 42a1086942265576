namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup1"/>.
    /// </summary>
    public class UserLookup1Collection : BOMCollection<UserLookup1>
    {
    }
}
