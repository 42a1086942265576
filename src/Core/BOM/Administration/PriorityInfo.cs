namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Priority"/>.
    /// </summary>
    public class PriorityInfo : BOMInfo
    {
        public PriorityInfo(Priority entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
