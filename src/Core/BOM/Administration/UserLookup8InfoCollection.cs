namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup8Info"/>.
    /// </summary>
    public class UserLookup8InfoCollection : BOMCollection<UserLookup8Info>
    {
    }
}
