using System;
using System.Net;
using PelroLio.Server;

namespace PelroLio
{
    /// <summary>
    /// Error for media transfers over HTTP and FTP; Type tells callers which kind of failure
    /// happened.
    /// </summary>
    public class MediaException : Exception
    {
        public enum Types { invalidData, invalidEndPoint, generic, emptyData, ftpError, nointernet, canceled, timedOut, inherited };

        public MediaException.Types Type { get; private set; }

        public MediaException(MediaException.Types type) : base(string.Format("Error type {0}", type))
        {
            this.Type = type;
        }

        public MediaException(MediaException.Types type, string message) : base(message)
        {
            this.Type = type;
        }

        public MediaException(MediaException.Types type, string message, Exception innerException) : base(message, innerException)
        {
            this.Type = type;
        }

        /// <summary>
        /// Wrapping another exception without a type marks it as inherited and keeps its message.
        /// </summary>
        public MediaException(Exception innerException) : base(innerException?.Message, innerException)
        {
            this.Type = MediaException.Types.inherited;
        }

        /// <summary>
        /// Status 400 maps to invalidData and every other code to generic; the remote message is
        /// kept.
        /// </summary>
        public static MediaException FromRemoteException(RemoteException exception)
        {
            if (exception.StatusCode == (int)HttpStatusCode.BadRequest)
                return new MediaException(MediaException.Types.invalidData, exception.Message);
            else
                return new MediaException(MediaException.Types.generic, exception.Message);
        }
    }

    /// <summary>
    /// Texts shown when the device has no connection.
    /// </summary>
    public static class GenericExceptionErrors
    {
        public static readonly string DeviceInternetConnectionErrorTitle = "Connessione assente: ";
        public static readonly string DeviceInternetConnectionErrorMessage = "il dispositivo non è connesso a internet";
    }
}
