using System;
using System.Collections.Generic;
using System.Globalization;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// One entry read from a directory: its path (distinguished name), its attributes and what it is imported as.
    /// </summary>
    public class DirectoryObject
    {
        private const string UserAccountControlAttribute = "userAccountControl";
        private const int AccountDisabledFlag = 2;

        private readonly Dictionary<string, string> _attributes;

        internal DirectoryObject(string path, Dictionary<string, string> attributes, ItemType itemType,
                                 LicenseAllocationType licenseAllocation)
        {
            Path = path;
            _attributes = new Dictionary<string, string>(attributes, StringComparer.OrdinalIgnoreCase);
            ItemType = itemType;
            LicenseAllocation = licenseAllocation;
        }

        public string Path { get; private set; }

        public ItemType ItemType { get; private set; }

        public LicenseAllocationType LicenseAllocation { get; private set; }

        /// <summary>
        /// True when userAccountControl has the account-disabled bit (2) set.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                int flags;
                return int.TryParse(GetFieldValue(UserAccountControlAttribute), NumberStyles.Integer,
                                    CultureInfo.InvariantCulture, out flags) && (flags & AccountDisabledFlag) != 0;
            }
        }

        /// <summary>
        /// The directory value of the field's attribute; null for a null field or a missing attribute.
        /// </summary>
        public string GetFieldValue(ImportField field)
        {
            return field == null ? null : GetFieldValue(field.AttributeName);
        }

        /// <summary>
        /// The (first) value of the attribute, or null when the entry does not hold it.
        /// </summary>
        public string GetFieldValue(string attributeName)
        {
            string value;
            return attributeName != null && _attributes.TryGetValue(attributeName, out value) ? value : null;
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
