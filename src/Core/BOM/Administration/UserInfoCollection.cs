namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="UserInfo"/>.
    /// </summary>
    public class UserInfoCollection : BOMCollection<UserInfo>
    {
    }
}
