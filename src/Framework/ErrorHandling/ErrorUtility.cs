using System;
using System.Text;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Helpers for reporting exceptions.
    /// </summary>
    public static class ErrorUtility
    {
        /// <summary>
        /// The type, message and stack of an exception and of each inner exception.
        /// </summary>
        public static string GetExceptionReport(Exception exception)
        {
            StringBuilder report = new StringBuilder();
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                report.AppendLine(e.GetType().FullName + ": " + e.Message);
                report.AppendLine(e.StackTrace);
            }
            return report.ToString();
        }
    }
}
