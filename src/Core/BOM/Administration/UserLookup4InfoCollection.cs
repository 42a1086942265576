namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup4Info"/>.
    /// </summary>
    public class UserLookup4InfoCollection : BOMCollection<UserLookup4Info>
    {
    }
}
