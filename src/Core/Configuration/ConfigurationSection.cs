/*
 * Builds a tree of sections from an XML element. Child Section elements become subsections, built
 * recursively; child Parameter elements become parameters; both keep document order, and any other
 * child is ignored. The second constructor makes a section with only a name and ConfigurationData,
 * with no parameters or subsections. Lookups give null for a missing name unless required is true,
 * in which case they throw a BaseException naming the path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// A section of a configuration file: its parameters and sub-sections, or the bytes of a binary file.
    /// </summary>
    public class ConfigurationSection
    {
        private readonly string _name;
        private readonly ConfigurationParametersDictionary _parameters = new ConfigurationParametersDictionary();
        private readonly List<ConfigurationSection> _subsections = new List<ConfigurationSection>();
        private readonly ConfigurationData _configurationData;

        internal ConfigurationSection(XmlElement element)
        {
            _name = element.GetAttribute("name");
            foreach (XmlNode node in element.ChildNodes)
            {
                // Text, comment and whitespace nodes are not elements, so the cast gives null and
                // they are skipped.
                XmlElement child = node as XmlElement;
                if (child == null)
                {
                    continue;
                }
                if (child.Name == "Section")
                {
                    _subsections.Add(new ConfigurationSection(child));
                }
                else if (child.Name == "Parameter")
                {
                    _parameters.Add(new ConfigurationParameter(child));
                }
            }
        }

        internal ConfigurationSection(string name, ConfigurationData data)
        {
            _name = name;
            _configurationData = data;
        }

        public string Name
        {
            get { return _name; }
        }

        public ConfigurationData ConfigurationData
        {
            get { return _configurationData; }
        }

        public ConfigurationSection GetSubsection(string name, bool required)
        {
            ConfigurationSection section = _subsections.Find(s => s.Name == name);
            if (section == null && required)
            {
                // The message is this section's name and the missing name joined by a slash, e.g.
                // "Mail" and "Smtp" give "Mail/Smtp".
                throw new BaseException(ErrorCode.ConfigurationError, _name + "/" + name);
            }
            return section;
        }

        public ConfigurationSection[] GetSubsections()
        {
            // ToArray makes a new array, so changing it does not change the section's own list.
            return _subsections.ToArray();
        }

        public ConfigurationParametersDictionary GetParameters()
        {
            return _parameters;
        }

        public ConfigurationParameter GetParameter(string name)
        {
            return _parameters[name];
        }

        public string GetStringParameterValue(string name, bool required)
        {
            ConfigurationParameter parameter = _parameters[name];
            if (parameter == null && required)
            {
                throw new BaseException(ErrorCode.ConfigurationError, _name + "/" + name);
            }
            // A missing parameter that is not required gives null, not an empty string.
            return parameter == null ? null : parameter.Value;
        }
    }
}
