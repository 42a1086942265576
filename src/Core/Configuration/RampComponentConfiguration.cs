/*
 * On the first request for a name, loads config/<name>.xml from the program's base directory and
 * turns its root element into a ConfigurationSection. The result is cached per name in a static
 * dictionary guarded by a lock, so later calls reuse it without reading the file again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Reads the components' XML configuration files from the config folder beside the program.
    /// </summary>
    public static class RampComponentConfiguration
    {
        private const string ComponentFrameworkName = "ComponentFramework";

        private static readonly Dictionary<string, ConfigurationSection> Sections = new Dictionary<string, ConfigurationSection>();

        public static string ConfigurationFolder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "config"); }
        }

        /// <summary>
        /// The root section of config/&lt;name&gt;.xml, or null when there is no such file.
        /// </summary>
        public static ConfigurationSection GetComponentConfiguration(string name)
        {
            lock (Sections)
            {
                ConfigurationSection section;
                if (!Sections.TryGetValue(name, out section))
                {
                    string path = Path.Combine(ConfigurationFolder, name + ".xml");
                    // A missing file is cached as null too, so a file added later is not seen
                    // while the process keeps running.
                    if (File.Exists(path))
                    {
                        XmlDocument document = new XmlDocument();
                        // Load throws on malformed XML before anything is cached, so the next call
                        // reads the file again.
                        document.Load(path);
                        section = new ConfigurationSection(document.DocumentElement);
                    }
                    Sections[name] = section;
                }
                return section;
            }
        }

        public static ConfigurationSection GetComponentFrameworkConfigurationSection()
        {
            return GetComponentConfiguration(ComponentFrameworkName);
        }
    }
}
