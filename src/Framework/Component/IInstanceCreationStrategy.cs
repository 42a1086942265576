namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Decides how an implementation instance is obtained for a class name.
    /// </summary>
    public interface IInstanceCreationStrategy
    {
        object GetInstance(string className);
    }
}
