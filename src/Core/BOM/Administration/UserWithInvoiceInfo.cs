using BrariVan.Core.BOM.Inventory;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A user with the assets assigned to it.
    /// </summary>
    public class UserWithInvoiceInfo : BOMInfo
    {
        public UserWithInvoiceInfo(User entity)
        {
            Id = entity.Id;
            Name = entity.FullName;
            Assets = entity.Assets;
        }

        public AssetCollection Assets { get; private set; }
    }
}
