/*
 * Thrown by LEBAProtocol.ProcessRawData for malformed frames; the message defaults to a fixed
 * text.
 */
using System;

namespace Core.Net
{
    public class LEBAProtocolException : Exception
    {
        private const string INVALID_MESSAGE = "Invalid Message: not following LEBA Protocol requirements";
        public LEBAProtocolException(string message = INVALID_MESSAGE) : base(message)
        {
        }
    }
}
