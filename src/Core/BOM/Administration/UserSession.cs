namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A signed-in session of a technician.
    /// </summary>
    public class UserSession : BOMObject
    {
        public int TechnicianId { get; set; }
    }
}
