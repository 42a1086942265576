namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// An attribute of a configuration parameter.
    /// </summary>
    public class ConfigurationAttribute
    {
        private readonly string _name;
        private readonly string _value;

        internal ConfigurationAttribute(string name, string value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
