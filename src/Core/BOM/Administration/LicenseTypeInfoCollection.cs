namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="LicenseTypeInfo"/>.
    /// </summary>
    public class LicenseTypeInfoCollection : BOMCollection<LicenseTypeInfo>
    {
    }
}
