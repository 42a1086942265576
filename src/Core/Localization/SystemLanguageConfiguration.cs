namespace BrariVan.Core.Localization
{
    /// <summary>
    /// The system language setting of config/Localization.xml.
    /// </summary>
    public class SystemLanguageConfiguration
    {
        internal SystemLanguageConfiguration(SystemLanguage systemLanguage)
        {
            SystemLanguage = systemLanguage;
        }

        public SystemLanguage SystemLanguage { get; private set; }
    }
}
