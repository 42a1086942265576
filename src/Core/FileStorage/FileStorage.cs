using System;
using System.IO;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// A folder tree of files: one sub-folder per repository, keys are paths relative to it.
    /// </summary>
    public class FileStorage : IDisposable
    {
        private readonly string _rootFolder;

        internal FileStorage(string rootFolder)
        {
            _rootFolder = rootFolder;
        }

        /// <summary>
        /// The contents of the file; throws a BaseException when there is no such file.
        /// </summary>
        public FileContent Get(string repository, string key)
        {
            string path = GetPath(repository, key);
            if (!File.Exists(path))
            {
                throw new BaseException(FileStorageErrorCode.FileNotFoundError, repository, key);
            }
            return new FileContent(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Removes the file, or the whole folder, that the key names.
        /// </summary>
        public void Delete(string repository, string key)
        {
            string path = GetPath(repository, key);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            else if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Stores the contents under the key, replacing a file that is already there.
        /// </summary>
        public void Create(FileContent content, string repository, string key)
        {
            string path = GetPath(repository, key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content.RawBytes);
        }

        public void Dispose()
        {
        }

        private string GetPath(string repository, string key)
        {
            return Path.Combine(_rootFolder, repository, key);
        }
    }
}
