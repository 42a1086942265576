namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// How a located configuration file is read: as raw bytes.
    /// </summary>
    public enum ConfigurationContentType
    {
        Binary
    }
}
