namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup3"/>.
    /// </summary>
    public class UserLookup3Collection : BOMCollection<UserLookup3>
    {
    }
}
