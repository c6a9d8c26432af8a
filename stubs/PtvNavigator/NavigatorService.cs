// Stand-in for the PTV truck navigator, another app on the phone: its messenger service receives
// the apps' messages and keeps them; it answers none.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace PtvNavigator
{
    public class NavigatorService : Service
    {
        readonly Messenger messenger;

        public NavigatorService()
        {
            messenger = new Messenger(new Inbox(this));
        }

        public List<Message> Received { get; } = new List<Message>();

        public override string PackageName => "com.ptvag.navigator.app";

        public override IBinder OnBind(Intent intent) => messenger.Binder;

        sealed class Inbox : Handler
        {
            readonly NavigatorService service;

            public Inbox(NavigatorService service)
            {
                this.service = service;
            }

            public override void HandleMessage(Message msg) => service.Received.Add(msg);
        }
    }
}
