namespace BrariVan.Core.Localization
{
    /// <summary>
    /// The languages a user may prefer.
    /// </summary>
    public enum LanguagePreference
    {
        English,
        French,
        German,
        Spanish,
        Dutch,
        Italian,
        Portuguese
    }
}
