namespace BrariVan.Core.Credential
{
    /// <summary>
    /// Error codes of the credentials handling.
    /// </summary>
    public enum CredentialsErrorCode
    {
        NoCredentialsInContext
    }
}
