namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// How a person signs in: the help desk's own login, or the Windows domain account.
    /// </summary>
    public enum AuthorizationType
    {
        Internal,
        Windows,
        BrariVan = Internal
    }
}
