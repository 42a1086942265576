namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A list of <see cref="Priority"/>.
    /// </summary>
    public class PriorityCollection : BOMCollection<Priority>
    {
    }
}
