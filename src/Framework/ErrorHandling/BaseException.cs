using System;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Base of the product's exceptions: carries an error code (a member of any error-code enum) and its arguments.
    /// </summary>
    public class BaseException : Exception
    {
        private readonly Enum _errorCode;
        private readonly object[] _arguments;

        public BaseException(Enum errorCode, params object[] arguments)
            : this(null, errorCode, arguments)
        {
        }

        public BaseException(Exception innerException, Enum errorCode, params object[] arguments)
            : base(BuildMessage(innerException, errorCode, arguments), innerException)
        {
            _errorCode = errorCode;
            _arguments = arguments ?? new object[0];
        }

        public Enum ErrorCode
        {
            get { return _errorCode; }
        }

        public object[] Arguments
        {
            get { return _arguments; }
        }

        /// <summary>
        /// The error code and its arguments; without a code, the message of the wrapped exception.
        /// </summary>
        private static string BuildMessage(Exception innerException, Enum errorCode, object[] arguments)
        {
            if (errorCode == null)
            {
                return innerException == null ? "Error" : innerException.Message;
            }
            string message = errorCode.ToString();
            if (arguments != null && arguments.Length > 0)
            {
                message += ": " + string.Join(", ", Array.ConvertAll(arguments, a => Convert.ToString(a)));
            }
            return message;
        }
    }
}
