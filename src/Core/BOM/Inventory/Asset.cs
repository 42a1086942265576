namespace BrariVan.Core.BOM.Inventory
{
    /// <summary>
    /// An asset, possibly assigned to a user.
    /// </summary>
    public class Asset : BOMObject
    {
        public string Name { get; set; }

        public int? UserId { get; set; }
    }
}
