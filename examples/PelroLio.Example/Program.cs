// The library's example: given the back end's URL and a PIN, it logs in, lists that user's missions
// and sends one position, printing each result.
//   dotnet run --project examples/PelroLio.Example -- http://127.0.0.1:5080 1234
using System;
using System.Collections.Generic;
using PelroLio.Managers;
using PelroLio.Models;
using PelroLio.Server;

// Both the back end URL and the PIN are required; without them the program exits with code 2,
// which keeps usage errors apart from the code 1 used for failed calls.
if (args.Length < 2)
{
    Console.WriteLine("usage: PelroLio.Example <back end URL> <PIN>");
    return 2;
}
string url = args[0].TrimEnd('/');
ClientConstants.BaseEndpoint.BaseApi = url + "/api/";
ClientConstants.BaseEndpoint.FileVersionApi = url + "/version/";
ClientConstants.BaseEndpoint.MediaApi = url + "/media/";
RemoteDataManager manager = RemoteDataManager.Instance;

var login = await manager.LoginService.DoLogin(new SysInfoModel { Platform = "android", AppVersion = "3.2.0", Language = "it" }, args[1]);
// Login can fail at two levels: login.Success false carries an Error with a type and message,
// while a refusal from the server is read from Result.Data.Error, or from Result.Message when Data
// is null.
if (!login.Success)
{
    Console.WriteLine($"login failed ({login.Error.Type}): {login.Error.Message}");
    return 1;
}
if (!login.Result.Success)
{
    Console.WriteLine($"login refused by the server: {login.Result.Data?.Error ?? login.Result.Message}");
    return 1;
}
REM_LoginModel user = login.Result.Data;
Console.WriteLine($"logged in as {user.Name} ({user.CompanyDescription}): token {user.Token}, valid until {user.TokenExpiry}");

// Later calls take this session, built from the token, user id, database id and expiry that login
// returned.
SysInfoModel session = new SysInfoModel { Token = user.Token, IdUser = user.IDTrackUser, IdDb = user.IDDb, TokenExpiry = user.TokenExpiry, Platform = "android", AppVersion = "3.2.0", Language = "it" };
var missions = await manager.DataService.GetMissionList(session);
// Whichever check failed supplies the text: Error when the call failed, otherwise Data.Error from
// the mission list.
if (!missions.Success || !missions.Result.MissionListOk)
    Console.WriteLine($"missions not read: {missions.Error?.Message ?? missions.Result.Data?.Error}");
else
    foreach (REM_MissionListItem mission in missions.Result.Data.MissionList)
        Console.WriteLine($"mission {mission.IDMission} {mission.MissionCode} ({mission.Date}): {mission.Description}, {mission.From} -> {mission.To}");

var position = await manager.DataService.SendPosition(session, new List<PositionInfo> { new PositionInfo(45.4642, 9.19, null, DateTimeOffset.Now, null) });
Console.WriteLine(position.Success ? "position accepted" : $"position not sent ({position.Error.Type}): {position.Error.Message}");
// Only the position result sets the exit code, so a failed mission list is printed but can still
// end with 0.
return position.Success ? 0 : 1;
