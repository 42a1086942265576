namespace BrariVan.Core.BOM.ChangeManagement
{
    /// <summary>
    /// A change request (table ChangeRequest); its version count is raised on every change.
    /// </summary>
    public class RequestForChange : BOMObject
    {
        public int VersionCount { get; set; }
    }
}
