namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Makes locators for configuration files.
    /// </summary>
    public static class ConfigurationLocatorFactory
    {
        /// <summary>
        /// Locates config/&lt;folderName&gt;/&lt;fileName&gt; (the preview pane files live in config/PreviewPaneConfig).
        /// </summary>
        public static ConfigurationLocator GetPreviewPaneConfigurationLocator(string folderName, string fileName)
        {
            return new ConfigurationLocator(System.IO.Path.Combine(RampComponentConfiguration.ConfigurationFolder, folderName, fileName));
        }
    }
}
