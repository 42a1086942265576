namespace BrariVan.Core.Localization
{
    /// <summary>
    /// The language the system shows its labels in.
    /// </summary>
    public class SystemLanguage
    {
        internal SystemLanguage(string cultureName)
        {
            CultureName = cultureName;
        }

        /// <summary>Culture name such as "en-US".</summary>
        public string CultureName { get; private set; }
    }
}
