namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="TechnicianInfo"/>.
    /// </summary>
    public class TechnicianInfoCollection : BOMCollection<TechnicianInfo>
    {
    }
}
