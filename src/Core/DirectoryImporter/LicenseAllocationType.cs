namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The licence a location gives the objects it imports. For users any value but NoAllocation asks for a
    /// self-service licence; for technicians Named and Concurrent ask for that seat.
    /// </summary>
    public enum LicenseAllocationType
    {
        NoAllocation,
        Named,
        Concurrent
    }
}
