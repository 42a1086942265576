/*
 * Turns each entry of an LDAP search into a directory object holding its distinguished name, its
 * attributes, and the item type and licence allocation the caller passes in. The connection to the
 * location's server opens on the first search and is reused after that.
 */
using System.Collections.Generic;
using BrariVan.Stubs.Ldap;

namespace BrariVan.Core.DirectoryImporter.BasicDirectoryImporterImpl
{
    /// <summary>
    /// The reader of both directory types: searches the location's directory server through its LDAP URL.
    /// </summary>
    public sealed class LdapDirectoryReader : DirectoryReaderBase
    {
        private LdapServer _server;

        public LdapDirectoryReader(DirectoryLocation location, string filter)
            : base(location, filter)
        {
        }

        protected override DirectoryObjectCollection Search(string filter, ItemType itemType, LicenseAllocationType licenseAllocation)
        {
            DirectoryObjectCollection found = new DirectoryObjectCollection();
            // An empty or null filter gives an empty collection without connecting.
            if (string.IsNullOrEmpty(filter))
                return found;

            // The connection is made once per reader, so later searches share it.
            if (_server == null)
                _server = LdapServer.Connect(DirectoryLocation.Location);

            foreach (LdapEntry entry in _server.Search(filter))
            {
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                // If a name appears twice, the later value overwrites the earlier one.
                foreach (string name in entry.AttributeNames)
                    attributes[name] = entry.GetValue(name);
                found.Add(new DirectoryObject(entry.DistinguishedName, attributes, itemType, licenseAllocation));
            }
            return found;
        }
    }
}
