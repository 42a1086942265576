namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A kind of licence, stored as a row per value.
    /// </summary>
    public class LicenseType : BOMObject
    {
        protected LicenseType()
        {
        }

        internal LicenseType(LicenseTypeValue value)
        {
            Value = value;
        }

        public LicenseTypeValue Value { get; private set; }
    }
}
