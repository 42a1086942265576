namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserLookup7"/>.
    /// </summary>
    public class UserLookup7Collection : BOMCollection<UserLookup7>
    {
    }
}
