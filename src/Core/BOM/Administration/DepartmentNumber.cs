namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A department number that departments, users and technicians may carry.
    /// </summary>
    public class DepartmentNumber : BOMObject
    {
        /// <summary>
        /// The number (text).
        /// </summary>
        public string Number { get; set; }
    }
}
