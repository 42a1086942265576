namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// Error codes of the data layer.
    /// </summary>
    public enum DataAccessErrorCode
    {
        MultipleEntityUnlockError
    }
}
