using System.Collections;
using System.Linq;

using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Common
{
    /// <summary>
    /// Reads <see cref="BaseAttachment"/> records.
    /// </summary>
    public sealed class BaseAttachmentDAO : EntityDAO<BaseAttachmentDAO, BaseAttachment>
    {
        /// <summary>
        /// The attachment records of one owner.
        /// </summary>
        public IList FindAttachments(DBSession session, int ownerTypeId, int ownerId)
        {
            return Query(session).Where(a => a.OwnerTypeId == ownerTypeId && a.OwnerId == ownerId).ToList();
        }
    }
}
