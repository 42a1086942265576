namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Turns culture names into language preferences.
    /// </summary>
    public static class LanguagePreferenceHelper
    {
        /// <summary>
        /// Sets languagePreference from the language part of a culture name ("fr-CA" gives French) and returns true;
        /// for a language it does not know it leaves the value unchanged and returns false.
        /// </summary>
        public static bool TryParseCultureName(string cultureName, ref LanguagePreference languagePreference)
        {
            string language = cultureName.Split('-')[0].ToLowerInvariant();
            LanguagePreference parsed;
            switch (language)
            {
                case "en":
                    parsed = LanguagePreference.English;
                    break;
                case "fr":
                    parsed = LanguagePreference.French;
                    break;
                case "de":
                    parsed = LanguagePreference.German;
                    break;
                case "es":
                    parsed = LanguagePreference.Spanish;
                    break;
                case "nl":
                    parsed = LanguagePreference.Dutch;
                    break;
                case "it":
                    parsed = LanguagePreference.Italian;
                    break;
                case "pt":
                    parsed = LanguagePreference.Portuguese;
                    break;
                default:
                    return false;
            }
            languagePreference = parsed;
            return true;
        }
    }
}
