using System;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// One entry of a technician's progress through a guided task.
    /// </summary>
    public class GuidedTaskLog : BOMObject
    {
        /// <summary>
        /// The technician.
        /// </summary>
        public int TechnicianId { get; set; }

        /// <summary>
        /// The guided task.
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// When the entry was written.
        /// </summary>
        public DateTime LogDate { get; set; }
    }
}
