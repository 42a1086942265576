namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// The kinds of licence.
    /// </summary>
    public enum LicenseTypeValue
    {
        Named,
        Concurrent,
        EndUser,
        Demo,
        TechConcurrentLoggedIn,
        None,
        NoLicense = None
    }
}
