using System;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// Reads a location's objects. Import() raises SynchronizeOne once per object, synchronously, and keeps every
    /// object in Results.
    /// </summary>
    public abstract class DirectoryReaderBase : IDisposable
    {
        public delegate void ImportDelegate(ImportArgs args);

        private readonly DirectoryObjectCollection _results = new DirectoryObjectCollection();
        private readonly string _filter;

        protected DirectoryReaderBase(DirectoryLocation location, string filter)
        {
            DirectoryLocation = location;
            _filter = filter;
        }

        public event ImportDelegate SynchronizeOne;

        public object ClientRequestState { get; set; }

        public DirectoryLocation DirectoryLocation { get; private set; }

        public DirectoryObjectCollection Results
        {
            get { return _results; }
        }

        /// <summary>
        /// Searches the location's users and technicians, or only the objects matching the reader's filter.
        /// </summary>
        public void Import()
        {
            if (_filter != null)
            {
                Deliver(Search(_filter, ItemType.Computer, LicenseAllocationType.NoAllocation));
                return;
            }

            Deliver(Search(DirectoryLocation.UserFilter, ItemType.User, DirectoryLocation.UserLicenseAllocation));
            Deliver(Search(DirectoryLocation.TechnicianFilter, ItemType.Technician, DirectoryLocation.TechnicianLicenseAllocation));
        }

        /// <summary>
        /// The reader's own part of an object's key, appended to the importer's key. This reader adds nothing, so
        /// entries with the same key-field values are the same entry.
        /// </summary>
        public string BuildKey(DirectoryObject o)
        {
            return string.Empty;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The objects under the location that match the filter.
        /// </summary>
        protected abstract DirectoryObjectCollection Search(string filter, ItemType itemType, LicenseAllocationType licenseAllocation);

        private void Deliver(DirectoryObjectCollection found)
        {
            foreach (DirectoryObject o in found)
            {
                _results.Add(o);
                if (SynchronizeOne != null)
                    SynchronizeOne(new ImportArgs(ClientRequestState, o, this));
            }
        }
    }
}
