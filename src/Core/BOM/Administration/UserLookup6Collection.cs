namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup6"/>.
    /// </summary>
    public class UserLookup6Collection : BOMCollection<UserLookup6>
    {
    }
}
