namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Error codes of the component framework.
    /// </summary>
    public enum ErrorCode
    {
        ComponentInitializationError,
        ConfigurationError
    }
}
