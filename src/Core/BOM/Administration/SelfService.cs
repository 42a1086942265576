/*
 * Exposes a User's self-service settings by reading and writing the user's own properties. Nothing
 * is copied, so setting a value here changes the User at once.
 */
namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A user's self-service data; the values are stored on the user.
    /// </summary>
    public class SelfService
    {
        /// <summary>
        /// The user that every property forwards to.
        /// </summary>
        private readonly User _user;
        private readonly AuthorizationInfo _authorizationInfo;

        internal SelfService(User user)
        {
            _user = user;
            // Built once. It wraps the same user, so its login reads and writes User.Login.
            _authorizationInfo = new AuthorizationInfo(user);
        }

        /// <summary>
        /// Whether the user holds a self-service seat.
        /// </summary>
        public bool IsLicensed
        {
            // Read-only here; the seat is changed on the User itself.
            get { return _user.SelfServiceIsLicensed; }
        }

        public AuthorizationInfo AuthorizationInfo
        {
            get { return _authorizationInfo; }
        }

        public AuthorizationType AuthorizationType
        {
            get { return _user.AuthorizationType; }
            set { _user.AuthorizationType = value; }
        }

        public bool MustChangePassword
        {
            get { return _user.MustChangePassword; }
            set { _user.MustChangePassword = value; }
        }

        public bool CannotChangePassword
        {
            get { return _user.CannotChangePassword; }
            set { _user.CannotChangePassword = value; }
        }
    }
}
