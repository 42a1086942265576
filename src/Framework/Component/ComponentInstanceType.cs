namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Where a component instance runs.
    /// </summary>
    public enum ComponentInstanceType
    {
        Local
    }
}
