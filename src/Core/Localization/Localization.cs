/*
 * Lazily builds one shared LocalizationConfigurationManager on first use and hands out localizers
 * over its label table; every later call reuses that same manager.
 */
namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Entry to the localization settings and labels (config/Localization.xml, read once).
    /// </summary>
    public static class Localization
    {
        private static readonly object ConfigurationLock = new object();
        private static LocalizationConfigurationManager _configurationManager;

        public static LocalizationConfigurationManager ConfigurationManager
        {
            get
            {
                // The lock keeps two threads that arrive first from each reading the configuration
                // and getting different managers.
                lock (ConfigurationLock)
                {
                    if (_configurationManager == null)
                    {
                        _configurationManager = new LocalizationConfigurationManager();
                    }
                    return _configurationManager;
                }
            }
        }

        /// <summary>The localizer of the system language.</summary>
        public static ILocalizer GetDefaultLocalizer()
        {
            // A new Localizer on each call, all of them sharing the manager's one label
            // dictionary.
            return new Localizer(ConfigurationManager.Labels);
        }
    }
}
