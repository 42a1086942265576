/*
 * Guards that throw standard argument exceptions when a value is null, null or empty, or equal to
 * a forbidden value, plus the matching string tests.
 */
using System;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// Checks of argument values.
    /// </summary>
    public static class ValueUtility
    {
        public static void AssertNotNullObject(string name, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void AssertNotEmptyOrNullString(string name, string value)
        {
            // Only null and "" are rejected; a string of spaces passes, and name is reported as
            // the parameter name.
            if (IsEmptyOrNullString(value))
            {
                throw new ArgumentException(name + " must not be empty", name);
            }
        }

        public static void AssertValuesNotEqual<T>(T value, T other)
        {
            // object.Equals treats two nulls as equal and otherwise calls the value's own Equals,
            // so passing null for both throws.
            if (Equals(value, other))
            {
                throw new ArgumentException("The value must not be " + other);
            }
        }

        public static bool IsEmptyOrNullString(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotEmptyOrNullString(string value)
        {
            return !string.IsNullOrEmpty(value);
        }
    }
}
