namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup1Info"/>.
    /// </summary>
    public class UserLookup1InfoCollection : BOMCollection<UserLookup1Info>
    {
    }
}
