namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup6"/>.
    /// </summary>
    public class UserLookup6Info : BOMInfo
    {
        public UserLookup6Info(UserLookup6 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
