using System.Collections;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Announcement"/>.
    /// </summary>
    public class AnnouncementCollection : BOMCollection<Announcement>
    {
        public AnnouncementCollection()
        {
        }

        public AnnouncementCollection(IList items) : base(items)
        {
        }
    }
}
