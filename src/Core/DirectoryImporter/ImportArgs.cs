namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The arguments of DirectoryReaderBase.SynchronizeOne: the object found, its reader and the reader's client state.
    /// </summary>
    public class ImportArgs
    {
        internal ImportArgs(object state, DirectoryObject directoryObject, DirectoryReaderBase reader)
        {
            State = state;
            DirectoryObject = directoryObject;
            Reader = reader;
        }

        public object State { get; private set; }

        public DirectoryObject DirectoryObject { get; private set; }

        public DirectoryReaderBase Reader { get; private set; }
    }
}
