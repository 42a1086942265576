namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Department"/>.
    /// </summary>
    public class DepartmentInfo : BOMInfo
    {
        /// <summary>
        /// The department number, or null.
        /// </summary>
        public string Number { get; private set; }

        public DepartmentInfo(string name)
        {
            Name = name;
        }

        public DepartmentInfo(Department entity)
        {
            Id = entity.Id;
            Name = entity.Name;
            Number = entity.Number;
        }
    }
}
