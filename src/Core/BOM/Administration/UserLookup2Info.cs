namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup2"/>.
    /// </summary>
    public class UserLookup2Info : BOMInfo
    {
        public UserLookup2Info(UserLookup2 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
