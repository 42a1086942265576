namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Network"/>.
    /// </summary>
    public class NetworkInfo : BOMInfo
    {
        public NetworkInfo(Network entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
