namespace BrariVan.Framework.Component
{
    /// <summary>
    /// The life cycle of a component run by the component framework.
    /// </summary>
    public interface IFrameworkComponent
    {
        void OnInit(object initData);

        void OnReinit(object initData);

        void OnRegister();

        void OnDispose();

        void OnRelease();
    }
}
