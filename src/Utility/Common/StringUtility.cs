/*
 * Escapes the XML special characters in text through SecurityElement.Escape, for safe embedding in
 * XML.
 */
using System.Security;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringUtility
    {
        public static string EscapeTextForXML(string text)
        {
            return SecurityElement.Escape(text);
        }
    }
}
