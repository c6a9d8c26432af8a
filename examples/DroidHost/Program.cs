// The host's part, and no more: the phone starts MainActivity, delivers one push notification and
// one new intent with a "type" extra, shows a web page through its renderer, brings up the PTV
// navigator the app bound and has a route sent to it, presses back, and prints what the app did.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using BrineZa;
using BrineZa.Controls;
using BrineZa.Droid;
using BrineZa.Droid.DependencyServices;
using Plugin.FirebasePushNotification;
using PtvNavigator;
using Xamarin.Forms.Platform.Android;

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

var web = (CustomWebViewRenderer)Platform.CreateRendererWithContext(new CustomWebView { Url = "https://app.example/help" }, activity);
Console.WriteLine($"web page shown: {web.Control.Url} (scripts on: {web.Control.Settings.JavaScriptEnabled})");

var navigator = new NavigatorService();
AndroidHost.ConnectService(navigator);
PTVNavigatorService.Instance.SendBcrMessage("[ROUTE]\nStop1=45.46,9.19\n");
var route = navigator.Received.Last();
Console.WriteLine($"route sent to the navigator: message {route.What}, file {route.Data.GetString("FileName")}");

AndroidHost.BackPressed(activity);
Console.WriteLine($"back pressed: activity finishing: {activity.IsFinishing}");
