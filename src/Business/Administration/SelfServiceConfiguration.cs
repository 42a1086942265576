namespace BrariVan.Business.Administration
{
    /// <summary>
    /// The self-service settings.
    /// </summary>
    public class SelfServiceConfiguration
    {
        private readonly bool _allowAutoCreate;

        internal SelfServiceConfiguration(bool allowAutoCreate)
        {
            _allowAutoCreate = allowAutoCreate;
        }

        /// <summary>
        /// Whether self-service may create a user that signs in for the first time.
        /// </summary>
        public bool AllowAutoCreate
        {
            get { return _allowAutoCreate; }
        }
    }
}
