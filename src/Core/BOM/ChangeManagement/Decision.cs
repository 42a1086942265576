namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// A reviewer's decision on a change request (table Decision).
    /// </summary>
    public class Decision : BOMObject
    {
        public int ChangeRequestId { get; set; }

        /// <summary>
        /// The reviewing user, or null.
        /// </summary>
        public int? ReviewerUserId { get; set; }
    }
}
