namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup5"/>.
    /// </summary>
    public class UserLookup5Info : BOMInfo
    {
        public UserLookup5Info(UserLookup5 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
