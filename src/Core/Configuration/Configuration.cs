using System;
using System.IO;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Reads located configuration files. Only binary content is read: the whole file's bytes.
    /// </summary>
    public class Configuration : IDisposable
    {
        /// <summary>
        /// The root section of the located file, holding its bytes in ConfigurationData.Content; null when the file does not exist.
        /// </summary>
        public ConfigurationSection GetRootSection(ConfigurationLocator locator, ConfigurationContentType contentType)
        {
            ConfigurationSection section = null;
            if (File.Exists(locator.Path))
            {
                section = new ConfigurationSection(Path.GetFileName(locator.Path), new ConfigurationData(File.ReadAllBytes(locator.Path)));
            }
            return section;
        }

        public void Dispose()
        {
        }
    }
}
