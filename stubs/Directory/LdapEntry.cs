// Stand-in for the directory server (outside this program): one entry of its LDIF data. See LdapServer.cs.
using System;
using System.Collections.Generic;

namespace BrariVan.Stubs.Ldap
{
    /// <summary>
    /// A directory entry: its distinguished name and its attributes (names without regard to case).
    /// </summary>
    public sealed class LdapEntry
    {
        private readonly Dictionary<string, List<string>> _attributes =
            new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _attributeNames = new List<string>();

        internal LdapEntry(string distinguishedName)
        {
            DistinguishedName = distinguishedName;
        }

        public string DistinguishedName { get; private set; }

        public IList<string> AttributeNames
        {
            get { return _attributeNames; }
        }

        /// <summary>
        /// The first value of the attribute, or null when the entry does not hold it.
        /// </summary>
        public string GetValue(string name)
        {
            List<string> values;
            return _attributes.TryGetValue(name, out values) ? values[0] : null;
        }

        public IList<string> GetValues(string name)
        {
            List<string> values;
            return _attributes.TryGetValue(name, out values) ? values : new List<string>();
        }

        public bool HasValue(string name, string value)
        {
            foreach (string v in GetValues(name))
            {
                if (string.Equals(v, value, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        internal void Add(string name, string value)
        {
            List<string> values;
            if (!_attributes.TryGetValue(name, out values))
            {
                values = new List<string>();
                _attributes[name] = values;
                _attributeNames.Add(name);
            }
            values.Add(value);
        }
    }
}
