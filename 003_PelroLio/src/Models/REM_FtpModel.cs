/*
 * Holds connection settings set by callers, with IsValid computed on every read rather than
 * stored.
 */
namespace PelroLio.Models
{
    public class REM_FtpModel
    {
        public REM_FtpModel()
        {
        }


        #region Properties
        public string Username { get; set; }

        public string Password { get; set; }

        public string SrvAddress { get; set; }

        public int? SrvPort { get; set; }

        public string Folder { get; set; }

        /// <summary>
        /// Only Username, Password and SrvAddress must be non-blank; a null SrvPort or an empty
        /// Folder still counts as valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return
                    !string.IsNullOrWhiteSpace(Username) &&
                    !string.IsNullOrWhiteSpace(Password) &&
                    !string.IsNullOrWhiteSpace(SrvAddress);
            }
        }
        #endregion
    }
}
