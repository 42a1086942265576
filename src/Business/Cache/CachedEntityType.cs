namespace BrariVan.Business.Cache
{
    /// <summary>
    /// The lists a Cache serves.
    /// </summary>
    public enum CachedEntityType
    {
        /// <summary>Every technician (TechnicianInfoCollection).</summary>
        AllTechnicianInfoEntityType,

        /// <summary>The caller's security group (TechnicianInfoCollection).</summary>
        TechnicianInfoEntityType
    }
}
