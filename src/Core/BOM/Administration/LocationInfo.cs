namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Location"/>.
    /// </summary>
    public class LocationInfo : BOMInfo
    {
        public LocationInfo(string name)
        {
            Name = name;
        }

        public LocationInfo(Location entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
