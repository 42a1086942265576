using System.Collections;
using System.Linq;

using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Common
{
    /// <summary>
    /// Reads <see cref="BaseAttachment"/> records.
    /// </summary>
    public sealed class BaseAttachmentDAO
    {
        private static readonly BaseAttachmentDAO _instance = new BaseAttachmentDAO();

        public static BaseAttachmentDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// The attachment records of one owner.
        /// </summary>
        public IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
        {
            return session.Context.Set<BaseAttachment>().Where(a => a.OwnerTypeId == ownerTypeId && a.OwnerId == ownerId).ToList();
        }
    }
}
