namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Location"/>.
    /// </summary>
    public class LocationCollection : BOMCollection<Location>
    {
    }
}
