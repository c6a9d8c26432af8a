/*
 * Turns the listener callback into a .NET event-handler style. The implementor is a Java-visible
 * object that, when Java calls its callback, packs the two arguments into
 * LicenseVerificationEventArgs and raises Handler with the stored sender. __IsEmpty reports
 * whether any handler is attached.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core {
	public class LicenseVerificationEventArgs : global::System.EventArgs
	{
		bool p0;
		global::Com.Dynamsoft.Core.CoreException p1;

		public LicenseVerificationEventArgs (bool p0, global::Com.Dynamsoft.Core.CoreException p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}
		public bool P0 {
			get { return p0; }
		}

		public global::Com.Dynamsoft.Core.CoreException P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/dynamsoft/core/LicenseVerificationListenerImplementor")]
	internal sealed class ILicenseVerificationListenerImplementor : global::Java.Lang.Object, global::Com.Dynamsoft.Core.ILicenseVerificationListener {

		object sender;
		/// <summary>
		/// The Java object of the registered class is created first. FinishCreateInstance runs its
		/// constructor once the base constructor has bound the handle, and only then is the sender
		/// stored.
		/// </summary>
		public ILicenseVerificationListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dynamsoft/core/LicenseVerificationListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<global::Com.Dynamsoft.Core.LicenseVerificationEventArgs> Handler;

		public void LicenseVerificationCallback (bool p0, global::Com.Dynamsoft.Core.CoreException p1)
		{
			// With no handler attached, the callback does nothing.
			if (Handler != null)
				Handler (sender, new global::Com.Dynamsoft.Core.LicenseVerificationEventArgs (p0,p1));
		}

		internal static bool __IsEmpty (global::Com.Dynamsoft.Core.ILicenseVerificationListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
