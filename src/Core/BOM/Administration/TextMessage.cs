/*
 * Wraps a technician's text message settings; both properties read and write the owning
 * Technician's fields directly, so this object keeps no values of its own.
 */
namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A technician's text message settings.
    /// </summary>
    public class TextMessage
    {
        private readonly Technician _technician;

        /// <summary>
        /// Internal, so only code in this assembly can attach it to a technician.
        /// </summary>
        internal TextMessage(Technician technician)
        {
            _technician = technician;
        }

        public string EmailAddress
        {
            get { return _technician.TextMessageEmailAddress; }
            set { _technician.TextMessageEmailAddress = value; }
        }

        public int MaxMessageLength
        {
            get { return _technician.TextMessageMaxLength; }
            set { _technician.TextMessageMaxLength = value; }
        }
    }
}
