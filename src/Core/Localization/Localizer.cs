using System.Collections.Generic;

namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Localizer over the labels of config/Localization.xml in the system language.
    /// </summary>
    internal class Localizer : ILocalizer
    {
        private readonly Dictionary<int, string> _labels;

        internal Localizer(Dictionary<int, string> labels)
        {
            _labels = labels;
        }

        public string GetLabelLocalized(int labelId)
        {
            string text;
            return _labels.TryGetValue(labelId, out text) ? text : "Undefined";
        }
    }
}
