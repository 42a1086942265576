// Stand-in for the licence server (outside this program). It always refuses: see Licensing.cs.
namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// One item of a licence: whether it is licensed, and its value.
    /// </summary>
    public class LicenseItem
    {
        private readonly bool _isLicensed;
        private readonly string _value;

        internal LicenseItem(bool isLicensed, string value)
        {
            _isLicensed = isLicensed;
            _value = value;
        }

        public bool IsLicensed
        {
            get { return _isLicensed; }
        }

        public string Value
        {
            get { return _value; }
        }
    }
}
