namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// One configured directory location (config/DirectoryImport.xml): where to read, which objects and how to map them.
    /// </summary>
    public class DirectoryLocation
    {
        private readonly ImportFieldCollection _userFields = new ImportFieldCollection();
        private readonly ImportFieldCollection _technicianFields = new ImportFieldCollection();

        public DirectoryType DirectoryType { get; set; }

        /// <summary>
        /// The LDAP URL: LDAP://host/base DN.
        /// </summary>
        public string Location { get; set; }

        public string UserName { get; set; }

        public bool IsEnabled { get; set; }

        public bool ShouldPrependDomainName { get; set; }

        public string UserObjectClass { get; set; }

        public string UserFilter { get; set; }

        public string TechnicianFilter { get; set; }

        public LicenseAllocationType UserLicenseAllocation { get; set; }

        public LicenseAllocationType TechnicianLicenseAllocation { get; set; }

        /// <summary>
        /// The filter script's file, relative to the config folder; empty for none.
        /// </summary>
        public string ScriptFile { get; set; }

        public ImportFieldCollection UserFields
        {
            get { return _userFields; }
        }

        public ImportFieldCollection TechnicianFields
        {
            get { return _technicianFields; }
        }

        public string GetUserObjectClass()
        {
            return UserObjectClass;
        }

        public override string ToString()
        {
            return Location;
        }
    }
}
