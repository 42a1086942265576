namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup1"/>.
    /// </summary>
    public class UserLookup1Info : BOMInfo
    {
        public UserLookup1Info(UserLookup1 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
