/*
 * Creates one instance per class name on the first request and returns that cached object to every
 * later caller.
 */
using System;
using System.Collections.Generic;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// One instance per class name, shared by every caller.
    /// </summary>
    public class SingletonInstanceCreationStrategy : IInstanceCreationStrategy
    {
        private readonly Dictionary<string, object> _instances = new Dictionary<string, object>();

        public object GetInstance(string className)
        {
            // The lock keeps concurrent first requests from creating two instances; if creation
            // throws, nothing is cached and the next call tries again.
            lock (_instances)
            {
                object instance;
                if (!_instances.TryGetValue(className, out instance))
                {
                    instance = Activator.CreateInstance(Type.GetType(className, true));
                    _instances[className] = instance;
                }
                return instance;
            }
        }
    }
}
