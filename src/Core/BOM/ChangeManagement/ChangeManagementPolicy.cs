namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// A reviewer entry of a change management policy (table PolicyComponentUser).
    /// </summary>
    public class ChangeManagementPolicy : BOMObject
    {
        /// <summary>
        /// The reviewing user, or null.
        /// </summary>
        public int? UserId { get; set; }
    }
}
