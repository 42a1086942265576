namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// A list of <see cref="Asset"/>.
    /// </summary>
    public class AssetCollection : BOMCollection<Asset>
    {
    }
}
