/*
 * Checks the messages and intents the navigator service sends once the activity has bound it.
 * xUnit builds a new instance for each test, so each test gets a fresh device from the field
 * initialiser and a newly connected NavigatorService from the constructor. Field initialisers run
 * first, so the activity exists before the connection is made. Tests call the service singleton
 * and inspect what the bound service received, keyed by each message's What code.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using BrineZa.Droid.DependencyServices;
using PtvNavigator;
using Xunit;

namespace BrineZa.Droid.Tests
{
    /// <summary>
    /// Routes sent to the PTV navigator once MainActivity has bound its service.
    /// </summary>
    public class PtvNavigatorTests
    {
        readonly NavigatorService navigator = new NavigatorService();
        readonly MainActivity activity = Phone.Start();

        PTVNavigatorService Service => PTVNavigatorService.Instance;

        public PtvNavigatorTests()
        {
            AndroidHost.ConnectService(navigator);
        }

        /// <summary>
        /// Fails unless exactly one received message has this code, and returns that message.
        /// </summary>
        Message Sent(int what) => Assert.Single(navigator.Received, m => m.What == what);

        [Fact]
        public void SendMessageSendsTheTruckProfile()
        {
            Service.SendMessage();

            // Message 702 carries the vehicle profile and a ReplyTo messenger for answers.
            Message sent = Sent(702);
            Assert.Equal("Truck16", sent.Data.GetString("Profile"));
            Assert.NotNull(sent.ReplyTo);
        }

        [Fact]
        public void SendBcrMessageWritesTheRouteGrantsItsLinkAndSendsItsPath()
        {
            // The route text is written to route1.bcr in the app's external files folder. Read
            // access to its content URI is granted to the navigator package, and message 303
            // carries only the URI's path.
            Service.SendBcrMessage("[ROUTE]");

            string file = Path.Combine(activity.GetExternalFilesDir(null).AbsolutePath, "route1.bcr");
            var grant = AndroidHost.UriGrants.Single();
            Assert.Equal("[ROUTE]", File.ReadAllText(file));
            Assert.Equal((PTVConstants.PackageName, "content://com.brineza.app.fileprovider/external_files/route1.bcr", ActivityFlags.GrantReadUriPermission), (grant.package, grant.uri.ToString(), grant.flags));
            Assert.Equal("/external_files/route1.bcr", Sent(303).Data.GetString("FileName"));
        }

        [Fact]
        public void SendBcrByUrlSendsTheUrlNameAndButtons()
        {
            Service.SendBcrByUrl("https://app.example/route.bcr", "route.bcr");

            Bundle data = Sent(307).Data;
            // The keys are read in order, so each one maps to the value at the same position in
            // the expected array.
            Assert.Equal(new[] { "https://app.example/route.bcr", "route.bcr", "Open route", "yes", "no", "cancel" },
                new[] { "bcrUrl", "bcrFileName", "message", "positiveBtnTxt", "negativeBtnTxt", "neutralBtnTxt" }.Select(data.GetString));
        }

        [Fact]
        public void SendBcrToServiceByFileWritesIntoDownloadsAndSendsItsUrl()
        {
            // This variant writes into the shared Download folder under the storage root and sends
            // a file URL of the full path in message 307.
            Service.SendBcrToServiceByFile("[ROUTE]", "today.bcr");

            string file = Path.Combine(AndroidHost.StorageRoot, "Download", "today.bcr");
            Assert.Equal("[ROUTE]", File.ReadAllText(file));
            Assert.Equal("file://" + file, Sent(307).Data.GetString("bcrUrl"));
        }

        [Fact]
        public void OpenBcrContentStartsTheNavigatorOnTheFile()
        {
            Service.OpenBcrContent("[ROUTE]");

            Intent started = AndroidHost.StartedActivities.Single();
            Assert.Equal(Intent.ActionView, started.Action);
            Assert.Equal("content://com.brineza.app.fileprovider/external_files/route1.bcr", started.Data.ToString());
            Assert.Equal(PTVConstants.ComponentName, started.Package);
            // HasFlag with the combined mask passes only if both flags are set.
            Assert.True(started.Flags.HasFlag(ActivityFlags.GrantReadUriPermission | ActivityFlags.NewTask));
        }

        [Fact]
        public void OpenBcrFileViewsTheRouteFile()
        {
            Service.OpenBcrFile();

            Intent started = AndroidHost.StartedActivities.Single();
            Assert.Equal((Intent.ActionView, "file:///storage/emulated/0/route.bcr", "application/octet-stream"), (started.Action, started.Data?.ToString(), started.Type));
        }

        [Fact]
        public void ReconnectRaisesConnectedOnceAndSendAfterDisconnectThrows()
        {
            int connected = 0;
            // The handler stays attached for just one disconnect and reconnect, so exactly one
            // raise is expected. After the final disconnect, the service reports not connected and
            // sending throws.
            EventHandler<EventArgs> heard = (s, e) => connected++;
            Service.Connected += heard;
            AndroidHost.DisconnectService(navigator);
            AndroidHost.ConnectService(navigator);
            Service.Connected -= heard;
            bool reconnected = Service.IsConnected;
            AndroidHost.DisconnectService(navigator);

            Assert.Equal(1, connected);
            Assert.True(reconnected);
            Assert.False(Service.IsConnected);
            Assert.Throws<NullReferenceException>(() => Service.SendMessage());
        }
    }
}
