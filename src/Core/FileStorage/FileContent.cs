namespace BrariVan.Core.FileStorage
{
    /// <summary>
    /// The contents of one stored file.
    /// </summary>
    public class FileContent
    {
        private readonly byte[] _rawBytes;

        public FileContent(byte[] rawBytes)
        {
            _rawBytes = rawBytes;
        }

        public byte[] RawBytes
        {
            get { return _rawBytes; }
        }
    }
}
