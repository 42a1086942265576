namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A technician of the help desk (table STAF). Every mapped string column has a private field
    /// "_" + lowerFirst(property name), which the directory importer writes.
    /// </summary>
    public class Technician : BOMObject
    {
        private string _name;
        private string _title;
        private string _phone;
        private string _extension;
        private string _department;
        private string _departmentNumber;
        private string _emailAddress;
        private string _fax;
        private string _login;
        private string _password;
        private string _domainUser;
        private string _sid;
        private string _textMessageEmailAddress;
        private LicenseType _licenseType;
        private readonly TextMessage _textMessage;

        public Technician()
        {
            _textMessage = new TextMessage(this);
        }

        public string Name { get { return _name; } set { _name = value; } }

        public string Title { get { return _title; } set { _title = value; } }

        public string Phone { get { return _phone; } set { _phone = value; } }

        public string Extension { get { return _extension; } set { _extension = value; } }

        /// <summary>
        /// The department's name.
        /// </summary>
        public string Department { get { return _department; } set { _department = value; } }

        public string DepartmentNumber { get { return _departmentNumber; } set { _departmentNumber = value; } }

        public string EmailAddress { get { return _emailAddress; } set { _emailAddress = value; } }

        public string Fax { get { return _fax; } set { _fax = value; } }

        /// <summary>
        /// The internal (help desk) login.
        /// </summary>
        public string Login { get { return _login; } set { _login = value; } }

        public string Password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// The Windows domain account.
        /// </summary>
        public string DomainUser { get { return _domainUser; } set { _domainUser = value; } }

        /// <summary>
        /// The Windows security identifier.
        /// </summary>
        public string Sid { get { return _sid; } set { _sid = value; } }

        public double? Rate { get; set; }

        public AuthorizationType AuthorizationType { get; set; }

        /// <summary>
        /// The licence type; set through the field _licenseType.
        /// </summary>
        public LicenseType LicenseType
        {
            get { return _licenseType; }
        }

        /// <summary>
        /// The policy; a technician joins one through Policy.Technicians.
        /// </summary>
        public Policy Policy { get; internal set; }

        /// <summary>
        /// Text message settings; the values are stored on the technician.
        /// </summary>
        public TextMessage TextMessage
        {
            get { return _textMessage; }
        }

        internal string TextMessageEmailAddress { get { return _textMessageEmailAddress; } set { _textMessageEmailAddress = value; } }

        internal int TextMessageMaxLength { get; set; }
    }
}
