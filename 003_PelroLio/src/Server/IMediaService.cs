/*
 * Declares media transfers: uploading one or many items over FTP, or many over HTTP as base64 or
 * multipart, and downloading a single item or a set of resources by ID. Each call returns an
 * Outcome that carries a MediaException on failure.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PelroLio.Models;
using PelroLio.Error;

namespace PelroLio.Server
{
    public interface IMediaService
    {

        /// <summary>
        /// The FTP uploads take no SysInfoModel, unlike the HTTP calls.
        /// </summary>
        Task<Outcome<MediaModelResponse, MediaException>> SendMediaViaFtp(MediaModel media);

        Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaFtp(List<MediaModel> medias);

        /// <summary>
        /// useBearerAuth defaults to true here and in GetMediaViaHttpBase64.
        /// </summary>
        Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpBase64(SysInfoModel info, List<MediaModel> medias, bool useBearerAuth=true);

        Task<Outcome<GetMediaModelResponse, MediaException>> GetMediaViaHttpBase64(SysInfoModel info, string idMedia, string mediaUrl, bool useBearerAuth = true);

        Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpMultiPart(SysInfoModel info, List<MediaModel> medias);

        /// <summary>
        /// Takes a server URL along with the list of media IDs.
        /// </summary>
        Task<Outcome<GetMediaResourceResponse, MediaException>> GetMediasResources(SysInfoModel info, string srvurl, List<string> idMedias);

    }
}
