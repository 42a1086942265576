using System;
using BrariVan.Core.SystemLog;

namespace BrariVan.Core.BOM.SystemLog
{
    /// <summary>
    /// One message of the system log: where it comes from, its kind, the metadata ids of its text and details,
    /// the values filled into them, a details text and the time it was written.
    /// </summary>
    public class SystemLogMessage : BOMObject
    {
        public Context Context { get; set; }

        public EventType EventType { get; set; }

        /// <summary>
        /// The metadata id of the message text.
        /// </summary>
        public int MetadataId { get; set; }

        /// <summary>
        /// The metadata id of the details text; 0 when there is none.
        /// </summary>
        public int DetailsMetadataId { get; set; }

        /// <summary>
        /// The values filled into the texts.
        /// </summary>
        public string[] Parameters { get; set; }

        /// <summary>
        /// Free details text, e.g. an exception report; null when there is none.
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// When the message was written (UTC).
        /// </summary>
        public DateTime Time { get; set; }
    }
}
