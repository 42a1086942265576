namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// Error codes of the file storage.
    /// </summary>
    public enum FileStorageErrorCode
    {
        FileNotFoundError
    }
}
