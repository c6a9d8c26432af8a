// The host's part, and no more: the phone starts MainActivity, delivers one push notification,
// one new intent with a "type" extra and one back press, and this prints what the app did.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using BrineZa;
using BrineZa.Droid;
using Plugin.FirebasePushNotification;

AndroidHost.Reset();
MainActivity activity = AndroidHost.Start<MainActivity>();
App app = (App)activity.LoadedApplication;
Console.WriteLine($"started {activity.PackageName}: orientation {activity.RequestedOrientation}, app loaded with scanner: {app.CameraEnhancer != null}");
foreach (var (permissions, code) in activity.RequestedPermissions)
    Console.WriteLine($"asked permissions (code {code}): {string.Join(", ", permissions)}");
Console.WriteLine($"tab bar height: {App.TabbedBarHeight}");

FirebasePushNotificationManager.DeliverNotification(new Dictionary<string, object> { ["title"] = "New delivery", ["body"] = "Mission 42 is ready", ["type"] = "missions" });
var alert = activity.Alerts.Last();
Console.WriteLine($"push shown: \"{alert.Title}\" - \"{alert.Message}\"; page to open: {app.PageToOpen}");

AndroidHost.NewIntent(activity, new Intent().PutExtra("type", "messages"));
Console.WriteLine($"new intent: the new app opens page {((App)activity.LoadedApplication).PageToOpen}");

AndroidHost.BackPressed(activity);
Console.WriteLine($"back pressed: activity finishing: {activity.IsFinishing}");
