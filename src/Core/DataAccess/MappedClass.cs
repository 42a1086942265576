using System.Collections;

namespace BrariVan.Core.DataAccess
{
    /// <summary>
    /// How an entity is mapped: its class name and its properties (name to <see cref="MappedProperty"/>).
    /// </summary>
    public class MappedClass
    {
        internal MappedClass(string className)
        {
            ClassName = className;
            MappedProperties = new Hashtable();
        }

        public string ClassName { get; private set; }

        public Hashtable MappedProperties { get; private set; }
    }
}
