namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="NetworkInfo"/>.
    /// </summary>
    public class NetworkInfoCollection : BOMCollection<NetworkInfo>
    {
    }
}
