namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Network"/>.
    /// </summary>
    public class NetworkCollection : BOMCollection<Network>
    {
    }
}
