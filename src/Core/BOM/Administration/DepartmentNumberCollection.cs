namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="DepartmentNumber"/>.
    /// </summary>
    public class DepartmentNumberCollection : BOMCollection<DepartmentNumber>
    {
    }
}
