/*
 * Keeps a section's parameters in a list, in the order Add receives them, and finds one by name by
 * scanning the list from the start.
 */
using System.Collections.Generic;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// The parameters of a section, in document order.
    /// </summary>
    public class ConfigurationParametersDictionary
    {
        private readonly List<ConfigurationParameter> _parameters = new List<ConfigurationParameter>();

        internal void Add(ConfigurationParameter parameter)
        {
            _parameters.Add(parameter);
        }

        public int Count
        {
            get { return _parameters.Count; }
        }

        public IEnumerable<ConfigurationParameter> Values
        {
            get { return _parameters; }
        }

        public ConfigurationParameter this[string name]
        {
            // The name test is exact and case-sensitive. A name no parameter has gives null, and
            // with duplicate names the first one added wins.
            get { return _parameters.Find(p => p.Name == name); }
        }
    }
}
