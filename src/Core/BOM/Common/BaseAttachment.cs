namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// The record of a file attached to an owner (the owner's type id and id).
    /// </summary>
    public class BaseAttachment : BOMObject
    {
        /// <summary>
        /// The type of the owning record.
        /// </summary>
        public int OwnerTypeId { get; set; }

        /// <summary>
        /// The id of the owning record.
        /// </summary>
        public int OwnerId { get; set; }
    }
}
