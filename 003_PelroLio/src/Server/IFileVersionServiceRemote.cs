/*
 * Remote calls that check an app's file version by app ID and fetch the system commands pending
 * for a session.
 */
using System.Threading.Tasks;
using PelroLio.Error;
using PelroLio.Models;

namespace PelroLio.Server
{
    public interface IFileVersionServiceRemote
    {
        Task<Outcome<FileVersionModel, DataException>> GetVersion(string appId, bool storeExist);

        Task<Outcome<SysCommandResponse, DataException>> GetSysCommands(SysInfoModel info);
    }
}
