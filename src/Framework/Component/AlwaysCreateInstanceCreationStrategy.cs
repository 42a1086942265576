using System;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// A new instance on every request.
    /// </summary>
    public class AlwaysCreateInstanceCreationStrategy : IInstanceCreationStrategy
    {
        public object GetInstance(string className)
        {
            return Activator.CreateInstance(Type.GetType(className, true));
        }
    }
}
