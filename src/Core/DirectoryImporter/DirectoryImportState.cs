using System.Collections.Generic;
using System.Collections.Specialized;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// The state of one location's import: its cache, domain name, script, the keys seen, the audit values and the
    /// result tally.
    /// </summary>
    public class DirectoryImportState
    {
        private readonly StringDictionary _idMap = new StringDictionary();
        private readonly Dictionary<DirectoryObject, StringDictionary> _updatedObjectValuesMap =
            new Dictionary<DirectoryObject, StringDictionary>();
        private readonly Dictionary<DirectoryObject, StringDictionary> _previousObjectValuesMap =
            new Dictionary<DirectoryObject, StringDictionary>();

        public string FlatDomainName { get; set; }

        public string ScriptText { get; set; }

        public DirectoryImporterCache Cache { get; set; }

        public StringDictionary IdMap
        {
            get { return _idMap; }
        }

        /// <summary>
        /// The new values (column to value, plus "ID") of every added or updated object.
        /// </summary>
        public Dictionary<DirectoryObject, StringDictionary> UpdatedObjectValuesMap
        {
            get { return _updatedObjectValuesMap; }
        }

        /// <summary>
        /// The old values of every updated object.
        /// </summary>
        public Dictionary<DirectoryObject, StringDictionary> PreviousObjectValuesMap
        {
            get { return _previousObjectValuesMap; }
        }

        public int AddedCount { get; set; }

        public int UpdatedCount { get; set; }

        public int SkippedCount { get; set; }

        public int FailedCount { get; set; }

        public int CheckpointCount { get; set; }
    }
}
