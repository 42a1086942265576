using System;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An announcement shown to technicians and, if chosen, to self-service users.
    /// </summary>
    public class Announcement : BOMObject
    {
        /// <summary>
        /// The subject line.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// When the announcement was posted.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Whether self-service users see it too.
        /// </summary>
        public bool ShowInSelfService { get; set; }
    }
}
