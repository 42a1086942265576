namespace BrariVan.Framework.Component
{
    /// <summary>
    /// The ways an implementation instance can be obtained. The configuration names the strategy class
    /// as the member name followed by "InstanceCreationStrategy".
    /// </summary>
    public enum InstanceCreationStrategyType
    {
        Singleton,
        AlwaysCreate,
        Alone
    }
}
