/*
 * Defines the exception type for failed internet connections, with message-only and
 * message-plus-inner-exception constructors; the parameterless constructor is protected.
 */
using System;

namespace PelroLio.Error
{
    public class InternetConnectionException : Exception
    {
        protected InternetConnectionException()
        {
        }

        public InternetConnectionException(string message) : base(message)
        {
        }

        public InternetConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
