namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentInfo"/>.
    /// </summary>
    public class DepartmentInfoCollection : BOMCollection<DepartmentInfo>
    {
    }
}
