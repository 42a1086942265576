namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A department that users and technicians refer to by name.
    /// </summary>
    public class Department : BOMObject
    {
        /// <summary>
        /// The name shown to users.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The department number, or null.
        /// </summary>
        public string Number { get; set; }
    }
}
