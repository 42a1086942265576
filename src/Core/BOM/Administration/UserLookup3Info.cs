namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup3"/>.
    /// </summary>
    public class UserLookup3Info : BOMInfo
    {
        public UserLookup3Info(UserLookup3 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
