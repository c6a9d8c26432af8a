using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelroLio.Models;

namespace PelroLio.Server
{
    /// <summary>
    /// What the FTP client offers its callers: single and batch uploads, cancelling, and whether a
    /// server is configured.
    /// </summary>
    public interface IFtpClient
    {
        bool IsValidFtpServer { get; }

        Task<Outcome<MediaModelResponse, MediaException>> SendMedia(string path, string newFilename = null);

        Task<Outcome<MediaModelResponse, MediaException>> SendMedias(IEnumerable<string> paths);

        Outcome<bool, Exception> DismissRequest();
    }
}
