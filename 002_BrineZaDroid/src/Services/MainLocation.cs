/*
 * Connects the app to its own bound location service and passes positions on to subscribers.
 * MainLocation binds LocationService the first time Current is read. OnBind returns a
 * LocationServiceBinder that carries the service, which OnServiceConnected unwraps into
 * LocationService before raising LocationServiceConnected. Positions passed to
 * LocationService.OnLocationChanged go out as LocationChanged events.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;

namespace BrineZa.Droid.Services
{
    public class ServiceConnectedEventArgs : EventArgs
    {
        public IBinder Binder { get; set; }
    }

    public class LocationChangedEventArgs : EventArgs
    {
        public LocationChangedEventArgs(Location location)
        {
            Location = location;
        }

        public Location Location { get; }
    }

    /// <summary>
    /// The app's location service; positions reach its LocationChanged subscribers.
    /// </summary>
    [Service]
    public class LocationService : Service
    {
        public event EventHandler<LocationChangedEventArgs> LocationChanged;

        public override IBinder OnBind(Intent intent)
        {
            return new LocationServiceBinder(this);
        }

        public void OnLocationChanged(Location location)
        {
            LocationChanged?.Invoke(this, new LocationChangedEventArgs(location));
        }
    }

    public class LocationServiceBinder : Binder
    {
        public LocationServiceBinder(LocationService service)
        {
            Service = service;
        }

        public LocationService Service { get; }
    }

    /// <summary>
    /// Binds the location service when first used; LocationServiceConnected is raised once it
    /// connects, and LocationService is then set.
    /// </summary>
    public class MainLocation : Java.Lang.Object, IServiceConnection
    {
        /// <summary>
        /// Lazy runs the constructor, and so the binding, once, on the first read of Current,
        /// thread-safely by default.
        /// </summary>
        static readonly Lazy<MainLocation> current = new Lazy<MainLocation>(() => new MainLocation());

        public static MainLocation Current => current.Value;

        public event EventHandler<ServiceConnectedEventArgs> LocationServiceConnected;

        public LocationService LocationService { get; private set; }

        MainLocation()
        {
            Context context = Android.App.Application.Context;
            // Binds through the application context, so the binding outlives any activity;
            // AutoCreate starts the service if it is not running.
            context.BindService(new Intent(context, typeof(LocationService)), this, Bind.AutoCreate);
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // A binder of another type leaves LocationService null, yet the event still fires.
            LocationService = (service as LocationServiceBinder)?.Service;
            LocationServiceConnected?.Invoke(this, new ServiceConnectedEventArgs { Binder = service });
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Cleared when the service's process goes away; a later reconnect sets it again.
            LocationService = null;
        }
    }
}
