namespace BrariVan.Core.BOM
{
    /// <summary>
    /// A business object with an integer identifier.
    /// </summary>
    public interface IBOMObjectWithId : IIdentifiable<int>
    {
    }
}
