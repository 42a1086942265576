namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Policy"/>.
    /// </summary>
    public class PolicyCollection : BOMCollection<Policy>
    {
    }
}
