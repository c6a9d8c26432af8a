/*
 * Defines two exception types, one for data calls and one for login calls, each carrying a
 * category enum set by its constructors. Constructors without an explicit category either build an
 * "Error type {0}" message from the enum or, when wrapping another exception, mark the category as
 * inherited. Each class has a static factory that turns a RemoteException into a typed exception
 * using only its HTTP status code: 400 Bad Request becomes invalidData and every other code
 * becomes generic.
 */
using System;
using System.Net;
using PelroLio.Server;

namespace PelroLio.Error {
    public class DataException : System.Exception
    {
        public enum Types { invalidUser, authFailed, invalidData, nointernet, generic, inherited, canceled, timedOut, empty, invalidEndpoint, noData, timedRefused };

        public DataException.Types Type { get; private set; }

        /// <summary>
        /// Leaves Type at the enum's zero value, invalidUser, because nothing assigns it.
        /// </summary>
        protected DataException()
        {

        }
        public DataException(DataException.Types type) : base(string.Format("Error type {0}", type))
        {
            this.Type = type;
        }

        public DataException(DataException.Types type, string message) : base(message)
        {
            this.Type = type;
        }

        /// <summary>
        /// Always records the category as inherited, whatever the inner exception holds.
        /// </summary>
        public DataException(string message, Exception innerException) : base(message, innerException)
        {
            this.Type = DataException.Types.inherited;
        }

        public DataException(DataException.Types type, string message, Exception innerException) : base(message, innerException)
        {
            this.Type = type;
        }

        /// <summary>
        /// Uses a fixed message for each case and drops the remote exception's own message, unlike
        /// LoginException.FromRemoteException.
        /// </summary>
        public static DataException FromRemoteException(RemoteException exception)
        {
            if (exception.StatusCode == (int)HttpStatusCode.BadRequest)
                return new DataException(DataException.Types.invalidData, "Errore dati non validi");
            else
                return new DataException(DataException.Types.generic, "Errore generale");
        }
    }

    public class LoginException : Exception
    {
        public enum Types { invalidUser, authFailed, invalidData, nointernet, generic, inherited, canceled, timedOut, invalidEndPoint, invalidCompany};

        public LoginException.Types Type { get; private set; }

        /// <summary>
        /// As in DataException, Type keeps its zero value, invalidUser, here.
        /// </summary>
        protected LoginException()
        {

        }
        public LoginException(LoginException.Types type) : base(string.Format("Error type {0}", type))
        {
            this.Type = type;
        }

        public LoginException(LoginException.Types type, String message) : base(message)
        {
            this.Type = type;
        }

        public LoginException(string message, Exception innerException) : base(message, innerException)
        {
            this.Type = LoginException.Types.inherited;
        }

        public LoginException(LoginException.Types type, string message, Exception innerException) : base(message, innerException)
        {
            this.Type = type;
        }

        /// <summary>
        /// Passes the remote message through unchanged, so the server's text reaches the caller.
        /// </summary>
        public static LoginException FromRemoteException(RemoteException exception)
        {
            if (exception.StatusCode == (int)HttpStatusCode.BadRequest)
                return new LoginException(LoginException.Types.invalidData, exception.Message);
            else
                return new LoginException(LoginException.Types.generic, exception.Message);
        }
    }
}
