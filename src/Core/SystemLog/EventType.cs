namespace BrariVan.Core.SystemLog
{
    /// <summary>
    /// The kind of a system log message.
    /// </summary>
    public enum EventType
    {
        Error,
        Information,
        Warning
    }
}
