namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// One field mapping of a location: the entity column written from a directory attribute.
    /// </summary>
    public class ImportField
    {
        public string ColumnName { get; set; }

        public string AttributeName { get; set; }

        public string DefaultValue { get; set; }

        public bool IsMappingEnabled { get; set; }

        /// <summary>
        /// Set by DirectoryImportManager.ValidateFieldMappings.
        /// </summary>
        public bool IsMappingValid { get; internal set; }

        public bool UseOnCreation { get; set; }

        public bool IsKeyField { get; set; }
    }
}
