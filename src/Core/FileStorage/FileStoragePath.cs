namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// Builds the keys of attachment files.
    /// </summary>
    public static class FileStoragePath
    {
        /// <summary>
        /// The key of an attachment: the owner's id folder, then the attachment name ("id/name").
        /// </summary>
        public static string GetFileStoragePath(int id, string attachmentName)
        {
            return id + "/" + attachmentName;
        }
    }
}
