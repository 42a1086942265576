using System;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Facts about the running program.
    /// </summary>
    public static class SystemUtility
    {
        public static int CurrentThreadId
        {
            get { return Environment.CurrentManagedThreadId; }
        }

        /// <summary>
        /// The version of the assembly that defines the object's type.
        /// </summary>
        public static string GetAssemblyVersionAsString(object value)
        {
            return value.GetType().Assembly.GetName().Version.ToString();
        }
    }
}
