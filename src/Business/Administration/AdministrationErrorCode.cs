namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Error codes of the Administration service.
    /// </summary>
    public enum AdministrationErrorCode
    {
        NoEndUserLicenseAvailableError,
        NoTechnicianLicenseAvailableError,
        UserBelongsToChangeManagementPolicyError,
        NoDepartmentWithThatNameExists
    }
}
