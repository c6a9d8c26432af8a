using System;

namespace PelroLio.Server
{
    /// <summary>
    /// The server answered with a status the caller does not accept; StatusCode keeps that status.
    /// </summary>
    public class RemoteException : Exception
    {
        public int StatusCode { get; private set; }

        public RemoteException(int statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }
}
