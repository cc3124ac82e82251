/*
 * Exception type for an unsupported format, with parameterless and message-only constructors.
 */
using System;

namespace FFMpegWrapper.Exceptions
{
    public class UnsupportedFormatException : Exception
    {
        public UnsupportedFormatException()
            : base()
        {
        }

        public UnsupportedFormatException(string message)
            : base(message)
        {
        }
    }
}
