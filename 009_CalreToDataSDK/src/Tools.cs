/*
 * Provides the argument check that SDK constructors call before storing any fields.
 */
using System;

namespace CalreTo.Data.SDK
{
    internal static class Tools
    {
        internal static void Assert(bool condition, string error_text)
        {
            // A false condition throws a plain Exception with error_text as its message.
            if (!(condition))
                throw new Exception(error_text);
        }
    }
}
