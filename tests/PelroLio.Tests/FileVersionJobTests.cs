/*
 * Runs against the shared BackEnd fixture through RemoteDataManager.Instance. It checks how
 * GetFileVersion answers with the store flag on and off, and that commands queued for a user are
 * returned only once.
 */
using System.Threading.Tasks;
using PelroLio.Managers;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    [Collection("back end")]
    public class FileVersionJobTests
    {
        readonly BackEnd backEnd;

        public FileVersionJobTests(BackEnd backEnd)
        {
            this.backEnd = backEnd;
        }

        [Fact]
        public async Task StoreExistIsSentInverted()
        {
            // The same package is queried with the store flag set to true and then false. The
            // store answer carries a message and a null Url; the other answer carries an APK URL
            // under the back end and is marked Mandatory.
            var fromStore = await RemoteDataManager.Instance.DataService.GetFileVersion("com.brineza.app", true);
            var download = await RemoteDataManager.Instance.DataService.GetFileVersion("com.brineza.app", false);

            Assert.Equal(("Aggiorna dallo store", null), (fromStore.Result.Message, fromStore.Result.Url));
            Assert.Equal(backEnd.Url + "/downloads/brineza-320.apk", download.Result.Url);
            Assert.True(download.Result.Mandatory);
        }

        [Fact]
        public async Task SysCommandsQueuedForTheUserComeBackOnce()
        {
            var session = await backEnd.Login();

            // Two calls are made in a row with one session. The first returns SENDMEDIA then
            // RENEWTOKEN; the second still succeeds but with an empty list, so reading empties the
            // queue.
            var first = await RemoteDataManager.Instance.DataService.GetSysCommands(session);
            var second = await RemoteDataManager.Instance.DataService.GetSysCommands(session);

            Assert.Equal(new[] { EN_SYS_COMMANDS.SENDMEDIA, EN_SYS_COMMANDS.RENEWTOKEN }, first.Result.COMMANDS);
            Assert.True(second.Result.Success);
            Assert.Empty(second.Result.COMMANDS);
        }
    }
}
