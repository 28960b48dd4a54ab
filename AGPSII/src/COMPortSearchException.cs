/*
 * Exception for a serial port name that could not be auto-found or validated; Connect catches it
 * and rethrows its message as an ArgumentException.
 */
using System;
using System.Runtime.Serialization;

namespace AGPSII
{
    [Serializable]
    class COMPortSearchException : Exception
    {
        public COMPortSearchException()
        {
        }

        public COMPortSearchException(string message) : base(message)
        {
        }

        public COMPortSearchException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, which goes with the Serializable attribute
        /// above.
        /// </summary>
        protected COMPortSearchException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        {
        }
    }
}
