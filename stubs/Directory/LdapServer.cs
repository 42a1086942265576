// Stand-in for the directory server (an Active Directory or LDAP host, outside this program). It serves the
// entries of an LDIF file named for the host in config/DirectoryImport.xml (section DirectoryHosts), so nothing
// reaches the network.
using System;
using System.Collections.Generic;
using System.IO;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;

namespace BrariVan.Stubs.Ldap
{
    /// <summary>
    /// A directory server reached through an LDAP URL (LDAP://host/base DN): searches under the base DN with an
    /// LDAP filter, lists the attribute names it holds and gives the domain's flat (NetBIOS) name.
    /// </summary>
    public sealed class LdapServer
    {
        private const string UrlPrefix = "LDAP://";

        private readonly List<LdapEntry> _entries;
        private readonly string _baseDN;

        private LdapServer(List<LdapEntry> entries, string baseDN)
        {
            _entries = entries;
            _baseDN = baseDN;
        }

        /// <summary>
        /// Opens the directory named by an LDAP URL; the host is looked up in the DirectoryHosts settings.
        /// </summary>
        public static LdapServer Connect(string url)
        {
            if (url == null || !url.StartsWith(UrlPrefix, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Not an LDAP URL: " + url);

            string rest = url.Substring(UrlPrefix.Length);
            int slash = rest.IndexOf('/');
            string host = slash < 0 ? rest : rest.Substring(0, slash);
            string baseDN = slash < 0 ? string.Empty : rest.Substring(slash + 1);

            ConfigurationSection hosts = RampComponentConfiguration.GetComponentConfiguration("DirectoryImport")
                .GetSubsection("DirectoryHosts", true);
            string file = hosts.GetStringParameterValue(host, false);
            if (file == null)
                throw new IOException("Directory server " + host + " cannot be reached.");

            return new LdapServer(ReadLdif(Path.Combine(AppContext.BaseDirectory, file)), baseDN);
        }

        /// <summary>
        /// The entries under the base DN that match the filter, in file order.
        /// </summary>
        public IList<LdapEntry> Search(string filter)
        {
            LdapFilter parsed = LdapFilter.Parse(filter);
            List<LdapEntry> found = new List<LdapEntry>();
            foreach (LdapEntry entry in _entries)
            {
                if (IsUnderBase(entry) && parsed.Matches(entry))
                    found.Add(entry);
            }
            return found;
        }

        /// <summary>
        /// The names of the attributes the entries under the base DN hold, in order of first appearance.
        /// </summary>
        public StringList GetSchema()
        {
            StringList names = new StringList();
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (LdapEntry entry in _entries)
            {
                if (!IsUnderBase(entry))
                    continue;
                foreach (string name in entry.AttributeNames)
                {
                    if (seen.Add(name))
                        names.Add(name);
                }
            }
            return names;
        }

        /// <summary>
        /// The NetBIOS name of the domain whose naming context holds the base DN (from its crossRef entry), or null.
        /// </summary>
        public string GetFlatDomainName()
        {
            foreach (LdapEntry entry in _entries)
            {
                if (entry.HasValue("objectClass", "crossRef") && IsWithin(_baseDN, entry.GetValue("nCName") ?? ""))
                    return entry.GetValue("nETBIOSName");
            }
            return null;
        }

        private bool IsUnderBase(LdapEntry entry)
        {
            return _baseDN.Length == 0 || IsWithin(entry.DistinguishedName, _baseDN);
        }

        private static bool IsWithin(string dn, string context)
        {
            return string.Equals(dn, context, StringComparison.OrdinalIgnoreCase) ||
                   dn.EndsWith("," + context, StringComparison.OrdinalIgnoreCase);
        }

        private static List<LdapEntry> ReadLdif(string path)
        {
            List<LdapEntry> entries = new List<LdapEntry>();
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                // A line starting with one space continues the previous line.
                if (line.StartsWith(" ") && lines.Count > 0)
                    lines[lines.Count - 1] += line.Substring(1);
                else
                    lines.Add(line);
            }

            LdapEntry current = null;
            foreach (string line in lines)
            {
                if (line.StartsWith("#"))
                    continue;
                if (line.Trim().Length == 0)
                {
                    current = null;
                    continue;
                }

                int colon = line.IndexOf(':');
                string name = line.Substring(0, colon).Trim();
                string value = line.Substring(colon + 1).Trim();
                // An entry starts with its dn line; lines outside an entry (version) are not attributes.
                if (string.Equals(name, "dn", StringComparison.OrdinalIgnoreCase))
                {
                    current = new LdapEntry(value);
                    entries.Add(current);
                }
                else if (current != null)
                {
                    current.Add(name, value);
                }
            }
            return entries;
        }
    }
}
