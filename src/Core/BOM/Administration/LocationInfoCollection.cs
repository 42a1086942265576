namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="LocationInfo"/>.
    /// </summary>
    public class LocationInfoCollection : BOMCollection<LocationInfo>
    {
    }
}
