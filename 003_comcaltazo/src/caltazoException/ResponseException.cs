/*
 * ResponseException
 */

using System;
using Newtonsoft.Json;

namespace com.caltazo.caltazoException
{
    /// <summary>
    /// Adds nothing to Exception beyond its own type; the two-argument constructor keeps the
    /// underlying cause available as InnerException.
    /// </summary>
    [Serializable]
    public class ResponseException : Exception
    {
        public ResponseException() { }

        public ResponseException(string message) : base(message) { }

        public ResponseException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
