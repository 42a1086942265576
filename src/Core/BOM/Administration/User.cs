using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.Localization;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// An end user of the help desk (table TIUSER). Every mapped string column has a private field
    /// "_" + lowerFirst(property name), which the directory importer writes.
    /// </summary>
    public class User : BOMObject
    {
        private string _fullName;
        private string _title;
        private string _phone;
        private string _emailAddress;
        private string _fax;
        private string _departmentNumber;
        private string _department;
        private string _location;
        private string _userDefined1;
        private string _userDefined2;
        private string _login;
        private string _employeeId;
        private string _password;
        private string _nTAccount;
        private string _sid;
        private bool _selfServiceIsLicensed;
        private readonly SelfService _selfService;

        public User()
        {
            _selfService = new SelfService(this);
            Assets = new AssetCollection();
        }

        public string FullName { get { return _fullName; } set { _fullName = value; } }

        public string Title { get { return _title; } set { _title = value; } }

        public string Phone { get { return _phone; } set { _phone = value; } }

        public string EmailAddress { get { return _emailAddress; } set { _emailAddress = value; } }

        public string Fax { get { return _fax; } set { _fax = value; } }

        public string DepartmentNumber { get { return _departmentNumber; } set { _departmentNumber = value; } }

        /// <summary>
        /// The department's name.
        /// </summary>
        public string Department { get { return _department; } set { _department = value; } }

        /// <summary>
        /// The location's name.
        /// </summary>
        public string Location { get { return _location; } set { _location = value; } }

        public string UserDefined1 { get { return _userDefined1; } set { _userDefined1 = value; } }

        public string UserDefined2 { get { return _userDefined2; } set { _userDefined2 = value; } }

        public string EmployeeId { get { return _employeeId; } set { _employeeId = value; } }

        public string Password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// The Windows security identifier.
        /// </summary>
        public string Sid { get { return _sid; } set { _sid = value; } }

        public LanguagePreference LanguagePreference { get; set; }

        /// <summary>
        /// Self-service sign-in and licence data.
        /// </summary>
        public SelfService SelfService
        {
            get { return _selfService; }
        }

        /// <summary>
        /// Whether the call that returned this user got its lock.
        /// </summary>
        public bool WasLocked { get; internal set; }

        internal string Login { get { return _login; } set { _login = value; } }

        internal string NTAccount { get { return _nTAccount; } set { _nTAccount = value; } }

        internal bool SelfServiceIsLicensed { get { return _selfServiceIsLicensed; } set { _selfServiceIsLicensed = value; } }

        internal bool MustChangePassword { get; set; }

        internal bool CannotChangePassword { get; set; }

        internal AuthorizationType AuthorizationType { get; set; }

        /// <summary>
        /// The assets assigned to this user.
        /// </summary>
        internal AssetCollection Assets { get; private set; }
    }
}
