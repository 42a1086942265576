namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup4"/>.
    /// </summary>
    public class UserLookup4Collection : BOMCollection<UserLookup4>
    {
    }
}
