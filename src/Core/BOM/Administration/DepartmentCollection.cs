namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Department"/>.
    /// </summary>
    public class DepartmentCollection : BOMCollection<Department>
    {
    }
}
