namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="PriorityInfo"/>.
    /// </summary>
    public class PriorityInfoCollection : BOMCollection<PriorityInfo>
    {
    }
}
