using System;
using System.IO;
using BrariVan.Core.Configuration;

namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// Gives the file storage whose root folder config/FileStorage.xml names.
    /// </summary>
    public static class FileStorageFactory
    {
        /// <summary>
        /// A file storage over the configured root folder (relative to the program folder). The argument is not used.
        /// </summary>
        public static FileStorage GetInstance(object unused)
        {
            ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("FileStorage");
            string root = section.GetStringParameterValue("RootFolder", true);
            return new FileStorage(Path.Combine(AppContext.BaseDirectory, root));
        }
    }
}
