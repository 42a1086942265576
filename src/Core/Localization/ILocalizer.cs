namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Gives the text of a label in the system language.
    /// </summary>
    public interface ILocalizer
    {
        /// <summary>The label with the given number in the system language, or "Undefined".</summary>
        string GetLabelLocalized(int labelId);
    }
}
