namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup8"/>.
    /// </summary>
    public class UserLookup8Info : BOMInfo
    {
        public UserLookup8Info(UserLookup8 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
