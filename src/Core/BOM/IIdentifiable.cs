namespace BrariVan.Core.BOM
{
    /// <summary>
    /// An object with an identifier.
    /// </summary>
    public interface IIdentifiable<T>
    {
        T Id { get; }
    }
}
