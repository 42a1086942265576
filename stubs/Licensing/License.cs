// Stand-in for the licence server (outside this program). It always refuses: see Licensing.cs.
namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// The licence the licence server hands out. This stand-in's licence is never valid and licenses no item.
    /// </summary>
    public class License
    {
        public bool IsValid
        {
            get { return false; }
        }

        public bool IsItemLicensed(LicenseItemName itemName)
        {
            return false;
        }

        public int GetLicenseItemQuantity(LicenseItemName itemName)
        {
            return 0;
        }

        public LicenseItem GetLicenseItem(LicenseItemName itemName)
        {
            return new LicenseItem(false, string.Empty);
        }
    }
}
