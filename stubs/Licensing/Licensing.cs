// Stand-in for the licence server, which lies outside this program. It always refuses: the licence it gives
// is not valid and licenses no item. No setting, date or key changes that.
using System;

namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// A connection to the licence server.
    /// </summary>
    public class Licensing : IDisposable
    {
        public License GetLicense()
        {
            return new License();
        }

        public void Dispose()
        {
        }
    }
}
