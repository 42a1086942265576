namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A security policy shared by technicians. A private policy belongs to one technician.
    /// </summary>
    public class Policy : BOMObject
    {
        public Policy()
        {
            Technicians = new TechnicianCollection();
        }

        public string Name { get; set; }

        public bool IsPublic { get; set; }

        /// <summary>
        /// True for the one default policy.
        /// </summary>
        public bool IsDefault { get; set; }

        public TechnicianCollection Technicians { get; private set; }
    }
}
