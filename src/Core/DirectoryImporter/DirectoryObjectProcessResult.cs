namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The outcome of importing one directory object. Added and Created are the same value as Add.
    /// </summary>
    public enum DirectoryObjectProcessResult
    {
        Add,
        Added = Add,
        Created = Add,
        Update,
        Skip,
        Skipped,
        SkipInvalidKey,
        SkipEntityWithInsufficientData,
        ScriptBlockedProcess,
        DuplicateIgnored,
        ObjectNotRecognizableDCLoginNameIds,
        Fail,
        Error
    }
}
