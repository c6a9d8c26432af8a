/*
 * Forwards media calls to an injected media service. These cover FTP, HTTP base64 and multipart
 * uploads, download of a single media item as base64, and resource lookup by a list of ids. Each
 * method returns the service's task as is, with MediaException as the failure type.
 */
using PelroLio.Error;
using PelroLio.Models;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace PelroLio.Server {
    public class MediaService {
        private IMediaService _mediaService;

        public MediaService () {

        }

        public MediaService(IMediaService mediaService){
            _mediaService = mediaService;
        }

        /// <summary>
        /// Static, so one URL and one sending type are shared by every instance. The type starts as
        /// base64, and the URL stays null until something assigns it.
        /// </summary>
        public static string SendMediaServiceUrl;   
        public static EN_SENDING_MEDIA_TYPE SendMediaServiceTYPE = EN_SENDING_MEDIA_TYPE.base64;

        public Task<Outcome<MediaModelResponse, MediaException>> SendMediaListViaFtp (List<MediaModel> medias) {
            return _mediaService.SendMediasViaFtp(medias);
        }
        public Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpBase64(SysInfoModel info, List<MediaModel> medias, bool useBearerAuth){
            return _mediaService.SendMediasViaHttpBase64(info, medias, useBearerAuth);
        }
        /// <summary>
        /// Fetches one media item by idMedia from the given url through GetMediaViaHttpBase64.
        /// </summary>
        public Task<Outcome<GetMediaModelResponse, MediaException>> GetMediasViaHttpBase64(SysInfoModel info, string idMedia, string url, bool useBearerAuth){
            return _mediaService.GetMediaViaHttpBase64(info, idMedia, url, useBearerAuth);
        }
        public Task<Outcome<MediaModelResponse, MediaException>> SendMediasViaHttpMultiPart(SysInfoModel info, List<MediaModel> medias){
            return _mediaService.SendMediasViaHttpMultiPart(info, medias);
        }
        public Task<Outcome<GetMediaResourceResponse, MediaException>> GetMediasResources(SysInfoModel info, string srvurl, List<string> idMedias){
            return _mediaService.GetMediasResources(info, srvurl, idMedias);
        }


    }
}
