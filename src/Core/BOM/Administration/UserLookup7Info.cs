namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="UserLookup7"/>.
    /// </summary>
    public class UserLookup7Info : BOMInfo
    {
        public UserLookup7Info(UserLookup7 entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
