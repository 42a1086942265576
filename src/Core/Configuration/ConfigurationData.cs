namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// The raw content of a binary configuration file.
    /// </summary>
    public class ConfigurationData
    {
        private readonly byte[] _content;

        internal ConfigurationData(byte[] content)
        {
            _content = content;
        }

        public byte[] Content
        {
            get { return _content; }
        }
    }
}
