namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// How a located configuration file is read: as XML sections or as raw bytes.
    /// </summary>
    public enum ConfigurationContentType
    {
        Xml,
        Binary
    }
}
