/*
 * Declares the app's asynchronous data calls to the server. Reads cover missions, parameters,
 * translations, messages, distance, ETA and version, and writes cover delivery states, checklists,
 * logs, debugs, positions, orders and message updates. Each call returns an Outcome that pairs its
 * typed response with a DataException. Most calls take a SysInfoModel for session context.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PelroLio.Models;
using PelroLio.Error;

namespace PelroLio.Server
{
    public interface IDataService
    {

        /// <summary>
        /// Takes a prebuilt request object instead of a SysInfoModel, as SendCheckList does.
        /// </summary>
        Task<Outcome<DeliveryStatesModelResponse, DataException>> SendDeliveryStates(DeliveryStatesModelRequest req);

        Task<Outcome<CheckListModelResponse, DataException>> SendCheckList(CheckListModelRequest req);

        Task<Outcome<MissionModelResponse, DataException>> GetMission(SysInfoModel info, string idMission);

        /// <summary>
        /// idDocumento is optional and defaults to null.
        /// </summary>
        Task<Outcome<ResetMissionModelResponse, DataException>> ResetMission(SysInfoModel info, string idMission, string idDocumento = null);

        Task<Outcome<MissionListModelResponse, DataException>> GetMissionList(SysInfoModel info);

        Task<Outcome<TranslationsModelResponse, DataException>> GetTranslations(SysInfoModel info, String language);

        /// <summary>
        /// Takes no session info and yields a plain string.
        /// </summary>
        Task<Outcome<String, DataException>> Test();

        /// <summary>
        /// userSettings is optional and defaults to null.
        /// </summary>
        Task<Outcome<ParametersModelResponse, DataException>> GetParameters(SysInfoModel info, string idMission, Dictionary<string, string> userSettings = null);

        Task<Outcome<DistanceMatrixModelResponse, DataException>> GetDistanceMatrix(SysInfoModel info, double[] fromLatLon, double[] toLatLon);

        Task<Outcome<EtaModelResponse, DataException>> GetEta(SysInfoModel info, double[] fromLatLon, string idMission);

        /// <summary>
        /// Takes no session info, matching the parameterless VersionRequest.
        /// </summary>
        Task<Outcome<VersionResponse, DataException>> GetVersion();

        Task<Outcome<LogsModelResponse, DataException>> SendLogs(SysInfoModel info, List<LogInfo> logs);

        Task<Outcome<DebugsModelResponse, DataException>> SendDebugs(SysInfoModel info, List<DebugInfo> debugs);

        Task<Outcome<PositionsModelResponse, DataException>> SendPosition(SysInfoModel info, List<PositionInfo> posList);

        Task<Outcome<PutOrderModelResponse, DataException>> PutOrder(SysInfoModel info, List<IdDeliveryDocOrd> idDocOrder);

        Task<Outcome<GetMessagesModelResponse, DataException>> GetMessages(SysInfoModel info);

        Task<Outcome<PutMessagesModelResponse, DataException>> PutMessages(SysInfoModel info, List<REM_NewMessage> messages);

        Task<Outcome<PutMessagesStatusModelResponse, DataException>> PutMessagesStatus(SysInfoModel info, List<REM_MessageState> messageStates);

        /// <summary>
        /// Takes no arguments and returns a REM_Route.
        /// </summary>
        Task<Outcome<REM_Route, DataException>> GetTestZipJson();
    }
}
