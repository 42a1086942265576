// Stand-in for the directory server (outside this program): its LDAP filter evaluation. See LdapServer.cs.
using System;
using System.Collections.Generic;

namespace BrariVan.Stubs.Ldap
{
    /// <summary>
    /// A parsed LDAP filter: and, or, not, equality, presence and '*' substrings; values compare without regard to case.
    /// </summary>
    internal sealed class LdapFilter
    {
        private char _operator;            // '&', '|', '!' or '=' for an item
        private readonly List<LdapFilter> _children = new List<LdapFilter>();
        private string _attribute;
        private string _value;

        public static LdapFilter Parse(string text)
        {
            int position = 0;
            text = text.Trim();
            LdapFilter filter = ParseFilter(text, ref position);
            if (position != text.Length)
                throw new FormatException("Bad LDAP filter: " + text);
            return filter;
        }

        public bool Matches(LdapEntry entry)
        {
            switch (_operator)
            {
                case '&':
                    foreach (LdapFilter child in _children)
                        if (!child.Matches(entry))
                            return false;
                    return true;
                case '|':
                    foreach (LdapFilter child in _children)
                        if (child.Matches(entry))
                            return true;
                    return false;
                case '!':
                    return !_children[0].Matches(entry);
                // Every item is an equality or '*' pattern compared without regard to case. LDAP
                // servers also have >=, <= and ~= items and compare by each attribute's matching
                // rule, which may be case-sensitive; this stub does neither.
                default:
                    foreach (string value in entry.GetValues(_attribute))
                        if (_value == "*" || MatchesPattern(value, _value.Split('*')))
                            return true;
                    return false;
            }
        }

        private static bool MatchesPattern(string value, string[] parts)
        {
            // Without '*' this is equality; otherwise the parts must appear in order, the first at the start and
            // the last at the end.
            if (parts.Length == 1)
                return string.Equals(value, parts[0], StringComparison.OrdinalIgnoreCase);

            if (!value.StartsWith(parts[0], StringComparison.OrdinalIgnoreCase))
                return false;
            int position = parts[0].Length;
            for (int i = 1; i < parts.Length - 1; i++)
            {
                int found = value.IndexOf(parts[i], position, StringComparison.OrdinalIgnoreCase);
                if (found < 0)
                    return false;
                position = found + parts[i].Length;
            }
            string last = parts[parts.Length - 1];
            return value.Length - position >= last.Length && value.EndsWith(last, StringComparison.OrdinalIgnoreCase);
        }

        private static LdapFilter ParseFilter(string text, ref int position)
        {
            if (position >= text.Length || text[position] != '(')
                throw new FormatException("Bad LDAP filter: " + text);
            position++;

            LdapFilter filter = new LdapFilter();
            char c = text[position];
            if (c == '&' || c == '|' || c == '!')
            {
                filter._operator = c;
                position++;
                while (position < text.Length && text[position] == '(')
                    filter._children.Add(ParseFilter(text, ref position));
                if (c == '!' && filter._children.Count != 1)
                    throw new FormatException("Bad LDAP filter: " + text);
            }
            else
            {
                // The item ends at the first ')' and its value is taken as written. LDAP filters
                // decode backslash escapes in values; this stub does not.
                int end = text.IndexOf(')', position);
                int equals = text.IndexOf('=', position);
                if (end < 0 || equals < 0 || equals > end)
                    throw new FormatException("Bad LDAP filter: " + text);
                filter._operator = '=';
                filter._attribute = text.Substring(position, equals - position);
                filter._value = text.Substring(equals + 1, end - equals - 1);
                position = end;
            }

            if (position >= text.Length || text[position] != ')')
                throw new FormatException("Bad LDAP filter: " + text);
            position++;
            return filter;
        }
    }
}
