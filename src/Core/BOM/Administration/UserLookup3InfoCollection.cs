namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup3Info"/>.
    /// </summary>
    public class UserLookup3InfoCollection : BOMCollection<UserLookup3Info>
    {
    }
}
