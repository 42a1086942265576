/*
 * Writes log lines of the form "LEVEL [category] text" to standard error. Info, Warn and Error
 * lines are always written; Debug and TraceOut check IsDebugLoggingEnabled, which reads
 * config/Logging.xml the first time it is asked and keeps the answer for the rest of the process.
 * The overloads that take a format pass their arguments through Format before Write.
 */
using System;
using BrariVan.Core.Configuration;

namespace BrariVan.Utility.Common.Logging
{
    /// <summary>
    /// Writes one line per entry to standard error: level, category and text. Debug and trace entries are written
    /// only when config/Logging.xml switches debug logging on.
    /// </summary>
    public static class Log
    {
        private const string DefaultCategory = "General";

        /// <summary>
        /// Null until IsDebugLoggingEnabled is first read; afterwards it holds the cached setting.
        /// </summary>
        private static bool? _isDebugLoggingEnabled;

        public static bool IsDebugLoggingEnabled
        {
            get
            {
                if (!_isDebugLoggingEnabled.HasValue)
                {
                    ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("Logging");
                    // A missing section or parameter, or any value other than "true" in any letter
                    // case, leaves debug logging off.
                    string value = section == null ? null : section.GetStringParameterValue("DebugLoggingEnabled", false);
                    _isDebugLoggingEnabled = string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
                }
                return _isDebugLoggingEnabled.Value;
            }
        }

        /// <summary>
        /// Only creates the stopwatch; TraceOut reports its elapsed milliseconds, and only when
        /// debug logging is on.
        /// </summary>
        public static Stopwatch TraceIn(LoggingCategory category)
        {
            return new Stopwatch();
        }

        public static void TraceOut(LoggingCategory category, Stopwatch stopwatch)
        {
            if (IsDebugLoggingEnabled)
            {
                Write("TRACE", category.ToString(), "call took " + stopwatch.ElapsedMilliseconds + " ms");
            }
        }

        public static void Debug(string format, params object[] args)
        {
            if (IsDebugLoggingEnabled)
            {
                Write("DEBUG", DefaultCategory, Format(format, args));
            }
        }

        public static void Debug(LoggingCategory category, string message)
        {
            if (IsDebugLoggingEnabled)
            {
                Write("DEBUG", category.ToString(), message);
            }
        }

        public static void Info(string message)
        {
            Write("INFO", DefaultCategory, message);
        }

        public static void InfoForce(LoggingCategory category, string message)
        {
            Write("INFO", category.ToString(), message);
        }

        public static void Warn(string format, params object[] args)
        {
            Write("WARN", DefaultCategory, Format(format, args));
        }

        public static void Warn(LoggingCategory category, string message)
        {
            Write("WARN", category.ToString(), message);
        }

        public static void Error(Exception exception)
        {
            Write("ERROR", DefaultCategory, exception.ToString());
        }

        public static void Error(Exception exception, string format, params object[] args)
        {
            // The formatted message is followed by a space and the exception's full ToString text.
            Write("ERROR", DefaultCategory, Format(format, args) + " " + exception);
        }

        public static void Error(string format, params object[] args)
        {
            Write("ERROR", DefaultCategory, Format(format, args));
        }

        private static string Format(string format, object[] args)
        {
            // Without arguments the text is used as it is, so braces in a plain message do not
            // make string.Format throw. With arguments, a placeholder such as {1} given only one
            // argument does throw FormatException.
            return args == null || args.Length == 0 ? format : string.Format(format, args);
        }

        private static void Write(string level, string category, string text)
        {
            Console.Error.WriteLine(level + " [" + category + "] " + text);
        }
    }
}
