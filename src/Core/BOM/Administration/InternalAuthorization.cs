namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A user's internal (help desk) login, stored in the user's LOGIN column.
    /// </summary>
    public class InternalAuthorization
    {
        private readonly User _user;

        internal InternalAuthorization(User user)
        {
            _user = user;
        }

        public string UserName
        {
            get { return _user.Login; }
            set { _user.Login = value; }
        }
    }
}
