using System.Collections.Generic;
using BrariVan.Core.Configuration;

namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Holds config/Localization.xml: the system language and, per label number, the label's text in that language.
    /// A label section named by a number has that number; any other name gets the number of
    /// BasicAdministrationImpl.GenerateIdForString, computed here in this process.
    /// </summary>
    public class LocalizationConfigurationManager
    {
        private readonly Dictionary<int, string> _labels = new Dictionary<int, string>();

        internal LocalizationConfigurationManager()
        {
            ConfigurationSection root = RampComponentConfiguration.GetComponentConfiguration("Localization");
            string cultureName = root.GetStringParameterValue("SystemLanguage", true);
            SystemLanguageConfiguration = new SystemLanguageConfiguration(new SystemLanguage(cultureName));

            foreach (ConfigurationSection label in root.GetSubsection("Labels", true).GetSubsections())
            {
                string text = label.GetStringParameterValue(cultureName, false);
                if (text != null)
                {
                    _labels[GetLabelId(label.Name)] = text;
                }
            }
        }

        public SystemLanguageConfiguration SystemLanguageConfiguration { get; private set; }

        /// <summary>Label texts in the system language, by label number.</summary>
        internal Dictionary<int, string> Labels
        {
            get { return _labels; }
        }

        private static int GetLabelId(string key)
        {
            int id;
            if (!int.TryParse(key, out id))
            {
                // Same rule as BasicAdministrationImpl.GenerateIdForString.
                id = key.Trim().ToUpper().GetHashCode();
                if (id > 0)
                {
                    id = -id;
                }
            }
            return id;
        }
    }
}
