using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Inventory
{
    /// <summary>
    /// Reads assets.
    /// </summary>
    public sealed class AssetDAO
    {
        private static readonly AssetDAO _instance = new AssetDAO();

        public static AssetDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The number of assets assigned to the user.
        /// </summary>
        public int GetAssetCountForUser(DBSession session, User user)
        {
            return session.Context.Set<Asset>().Count(a => a.UserId == user.Id);
        }
    }
}
