namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup7Info"/>.
    /// </summary>
    public class UserLookup7InfoCollection : BOMCollection<UserLookup7Info>
    {
    }
}
