namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Policy"/>.
    /// </summary>
    public class PolicyInfo : BOMInfo
    {
        public PolicyInfo(Policy entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
