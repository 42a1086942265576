namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A user's sign-in names: the internal login and the Windows domain account.
    /// </summary>
    public class AuthorizationInfo
    {
        private readonly InternalAuthorization _internal;
        private readonly WindowsAuthorization _windows;

        internal AuthorizationInfo(User user)
        {
            _internal = new InternalAuthorization(user);
            _windows = new WindowsAuthorization(user);
        }

        public InternalAuthorization Internal
        {
            get { return _internal; }
        }

        public WindowsAuthorization Windows
        {
            get { return _windows; }
        }
    }
}
