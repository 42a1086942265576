using System.Xml;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// A named configuration value with optional attributes.
    /// </summary>
    public class ConfigurationParameter
    {
        private readonly XmlElement _element;

        internal ConfigurationParameter(XmlElement element)
        {
            _element = element;
        }

        public string Name
        {
            get { return _element.GetAttribute("name"); }
        }

        /// <summary>
        /// The value attribute, else the element's text.
        /// </summary>
        public string Value
        {
            get { return _element.HasAttribute("value") ? _element.GetAttribute("value") : _element.InnerText; }
        }

        public ConfigurationAttribute GetAttribute(string name)
        {
            return _element.HasAttribute(name) ? new ConfigurationAttribute(_element.GetAttribute(name)) : null;
        }
    }
}
