namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="User"/>; Name is the full name.
    /// </summary>
    public class UserInfo : BOMInfo
    {
        public UserInfo(User entity)
        {
            Id = entity.Id;
            Name = entity.FullName;
        }
    }
}
