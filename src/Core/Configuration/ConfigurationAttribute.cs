namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// An attribute of a configuration parameter.
    /// </summary>
    public class ConfigurationAttribute
    {
        private readonly string _value;

        internal ConfigurationAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
