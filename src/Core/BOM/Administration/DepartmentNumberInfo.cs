namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="DepartmentNumber"/>; its Name is the number.
    /// </summary>
    public class DepartmentNumberInfo : BOMInfo
    {
        /// <summary>
        /// The number (text).
        /// </summary>
        public string Number
        {
            get { return Name; }
        }

        public DepartmentNumberInfo(DepartmentNumber entity)
        {
            Id = entity.Id;
            Name = entity.Number;
        }
    }
}
