namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// Light read-only view of a <see cref="Technician"/>.
    /// </summary>
    public class TechnicianInfo : BOMInfo
    {
        public TechnicianInfo(Technician entity)
        {
            Id = entity.Id;
            Name = entity.Name;
        }
    }
}
