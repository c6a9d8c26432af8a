/*
 * A thin facade over two injected services. Each method hands its arguments to either the data
 * service or the file-version service and returns that service's task unchanged, with failures
 * typed as DataException. Only the reset pair changes the arguments, by filling one id with null.
 * There are no retries, caching or checks here, so results, threading and errors all come from the
 * injected implementations.
 */
using System;
using System.Threading.Tasks;
using PelroLio.Error;
using PelroLio.Models;
using Newtonsoft.Json;

namespace PelroLio.Server {
    public class DataService {
        private IDataService _dataService;
        private IFileVersionServiceRemote _fileVersionService;

        /// <summary>
        /// Leaves both service fields null. The methods dereference those fields, so only instances
        /// built with the two-argument constructor can serve calls.
        /// </summary>
        public DataService (){
        }

        /// <summary>
        /// Stores both services as given; neither is checked for null here.
        /// </summary>
        public DataService(IDataService dataService, IFileVersionServiceRemote fileVersionService){
            _dataService = dataService;
            _fileVersionService = fileVersionService;
        }

        /// <summary>
        /// Version lookups and system commands go to the file-version service; every other method
        /// uses the data service.
        /// </summary>
        public Task<Outcome<FileVersionModel, DataException>> GetFileVersion(string appId, bool storeExist) {
            return _fileVersionService.GetVersion(appId, storeExist);
        }

        public Task<Outcome<SysCommandResponse, DataException>> GetSysCommands (SysInfoModel info) {
            return _fileVersionService.GetSysCommands(info);
        }

        public Task<Outcome<DeliveryStatesModelResponse, DataException>> SendDeliveryStates (DeliveryStatesModelRequest req) {
            return _dataService.SendDeliveryStates(req);
        }

        public Task<Outcome<CheckListModelResponse, DataException>> SendCheckList (CheckListModelRequest req) {
            return _dataService.SendCheckList(req);
        }

        /// <summary>
        /// userSettings is handed on untouched, so null passes through as null.
        /// </summary>
        public Task<Outcome<ParametersModelResponse, DataException>> GetParameters(SysInfoModel inf, string idMission, System.Collections.Generic.Dictionary<string, string> userSettings){
            return _dataService.GetParameters(inf, idMission, userSettings);
        }

        public Task<Outcome<MissionModelResponse, DataException>> GetMission(SysInfoModel inf, string idMission){
            return _dataService.GetMission(inf, idMission);
        }

        public Task<Outcome<MissionListModelResponse, DataException>> GetMissionList (SysInfoModel info) {
            return _dataService.GetMissionList(info);
        }
                
        public Task<Outcome<TranslationsModelResponse, DataException>> GetTranslations(SysInfoModel info, String language){
            return _dataService.GetTranslations(info, language);
        }

        /// <summary>
        /// Both reset methods call the same ResetMission. This one fills idMission and passes null
        /// as the document id; ResetDocument does the reverse.
        /// </summary>
        public Task<Outcome<ResetMissionModelResponse, DataException>> ResetMission(SysInfoModel info, String idMission){
            return _dataService.ResetMission(info, idMission, null);
        }

        public Task<Outcome<ResetMissionModelResponse, DataException>> ResetDocument(SysInfoModel info, String idDocument){
            return _dataService.ResetMission(info, null, idDocument);
        }

        public Task<Outcome<string, DataException>> Test(){
            return _dataService.Test();
        }
        /// <summary>
        /// The coordinate arrays are passed on with no check on their length or on the order of
        /// latitude and longitude.
        /// </summary>
        public Task<Outcome<DistanceMatrixModelResponse, DataException>> GetDistanceMatrix(SysInfoModel info, double[] fromLatLon, double[] toLatLon){
            return _dataService.GetDistanceMatrix(info, fromLatLon, toLatLon);
        }
        public Task<Outcome<EtaModelResponse, DataException>> GetEta(SysInfoModel info, Double[] fromLatLon, String idMission){
            return _dataService.GetEta(info, fromLatLon, idMission);
        }
        public Task<Outcome<LogsModelResponse, DataException>> SendLogs(SysInfoModel info, System.Collections.Generic.List<LogInfo> logs){
            return _dataService.SendLogs(info, logs);
        }
        public Task<Outcome<DebugsModelResponse, DataException>> SendDebugs(SysInfoModel info, System.Collections.Generic.List<DebugInfo> debugs){
            return _dataService.SendDebugs(info, debugs);
        }
        public Task<Outcome<PositionsModelResponse, DataException>> SendPosition(SysInfoModel info, System.Collections.Generic.List<PositionInfo> posList){
            return _dataService.SendPosition(info, posList);
        }
        public Task<Outcome<GetMessagesModelResponse, DataException>> GetMessages(SysInfoModel info){
            return _dataService.GetMessages(info);
        }
        public Task<Outcome<PutMessagesModelResponse, DataException>> PutMessages(SysInfoModel info, System.Collections.Generic.List<REM_NewMessage> messages){
            return _dataService.PutMessages(info, messages);
        }
        public Task<Outcome<PutMessagesStatusModelResponse, DataException>> PutMessagesStatus(SysInfoModel info, System.Collections.Generic.List<REM_MessageState> messageStates){
            return _dataService.PutMessagesStatus(info, messageStates);
        }
        public Task<Outcome<PutOrderModelResponse, DataException>> PutOrder(SysInfoModel info, System.Collections.Generic.List<IdDeliveryDocOrd> idDocOrder){
            return _dataService.PutOrder(info, idDocOrder);
        }

        /// <summary>
        /// Takes no session info and forwards the call to the data service as is.
        /// </summary>
        public Task<Outcome<REM_Route, DataException>> GetTestZipJson(){
            return _dataService.GetTestZipJson();
        }

    }
}
