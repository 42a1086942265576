namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Gives the configuration reader.
    /// </summary>
    public static class ConfigurationFactory
    {
        public static Configuration GetInstance()
        {
            return new Configuration();
        }
    }
}
