namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// What a directory object is imported as. Computer marks the objects found by a given filter (the computer search).
    /// </summary>
    public enum ItemType
    {
        User,
        Technician,
        Checkpoint,
        Computer
    }
}
