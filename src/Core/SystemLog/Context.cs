namespace BrariVan.Core.SystemLog
{
    /// <summary>
    /// The part of the product a system log message comes from.
    /// </summary>
    public enum Context
    {
        BrariVan,
        DirectoryImporter,
        Import,
        ThirdPartyDBIntegration
    }
}
