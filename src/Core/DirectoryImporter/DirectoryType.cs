namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The kind of directory server a location reads.
    /// </summary>
    public enum DirectoryType
    {
        ActiveDirectory,
        LightweightDirectoryAccessProtocol
    }
}
