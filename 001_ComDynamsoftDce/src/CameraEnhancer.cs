/*
 * Wraps the Java class com/dynamsoft/dce/CameraEnhancer so .NET code can hold and create instances
 * of it through JNI. One static peer-members object resolves the Java type and backs the class
 * handle, the threshold members and the constructor call. The protected handle constructor wraps a
 * Java object that already exists, and the Context constructor creates a new Java object and
 * attaches its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/CameraEnhancer", DoNotGenerateAcw=true)]
	public class CameraEnhancer : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Java class exactly, because every handle property and the
		/// constructor resolve through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/CameraEnhancer", typeof (CameraEnhancer));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected CameraEnhancer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/constructor[@name='CameraEnhancer' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CameraEnhancer (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this managed object is already tied to a Java object, so
			// creating another is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// The local reference returned by the start step goes to SetHandle with
				// TransferLocalRef before the finish step, which receives this object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable until the JNI calls are done, so its Java handle is not
				// collected while in use.
				global::System.GC.KeepAlive (context);
			}
		}
	}
}
