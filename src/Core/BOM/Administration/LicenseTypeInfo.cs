namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="LicenseType"/>.
    /// </summary>
    public class LicenseTypeInfo : BOMInfo
    {
        public LicenseTypeInfo(LicenseType entity)
        {
            Id = entity.Id;
            Name = entity.Value.ToString();
            Value = entity.Value;
        }

        public LicenseTypeValue Value { get; private set; }
    }
}
