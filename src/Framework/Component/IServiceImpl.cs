namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Marks the implementation class of a service.
    /// </summary>
    public interface IServiceImpl
    {
    }
}
