namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="PolicyInfo"/>.
    /// </summary>
    public class PolicyInfoCollection : BOMCollection<PolicyInfo>
    {
    }
}
