namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A user's Windows domain account, stored in the user's NTACCOUNT column.
    /// </summary>
    public class WindowsAuthorization
    {
        private readonly User _user;

        internal WindowsAuthorization(User user)
        {
            _user = user;
        }

        public string DomainUser
        {
            get { return _user.NTAccount; }
            set { _user.NTAccount = value; }
        }
    }
}
