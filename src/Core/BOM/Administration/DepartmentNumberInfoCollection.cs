namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentNumberInfo"/>.
    /// </summary>
    public class DepartmentNumberInfoCollection : BOMCollection<DepartmentNumberInfo>
    {
    }
}
