namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup4"/>.
    /// </summary>
    public class UserLookup4Info : BOMInfo
    {
        public UserLookup4Info(UserLookup4 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
