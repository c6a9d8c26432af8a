/*
 * Calls Java's static initLicense with a license string, an Android context and an optional
 * verification listener. The class has only static use here: its protected constructor only wraps
 * an existing Java reference.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='LicenseManager']"
	[global::Android.Runtime.Register ("com/dynamsoft/core/LicenseManager", DoNotGenerateAcw=true)]
	public class LicenseManager : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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

		protected LicenseManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='LicenseManager']/method[@name='initLicense' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.dynamsoft.core.LicenseVerificationListener']]"
		[Register ("initLicense", "(Ljava/lang/String;Landroid/content/Context;Lcom/dynamsoft/core/LicenseVerificationListener;)V", "")]
		public static unsafe void InitLicense (string license, global::Android.Content.Context context, global::Com.Dynamsoft.Core.ILicenseVerificationListener listener)
		{
			// The managed string is copied into a new Java string held by a local reference. The
			// finally block deletes that reference whether or not the Java call throws.
			IntPtr native_license = JNIEnv.NewString (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_license);
				__args [1] = new JniArgumentValue (context);
				// A null listener is passed as a null Java reference. Any other listener is cast
				// to Java.Lang.Object to get its handle, so an implementation that is not a
				// Java.Lang.Object throws InvalidCastException.
				__args [2] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod ("initLicense.(Ljava/lang/String;Landroid/content/Context;Lcom/dynamsoft/core/LicenseVerificationListener;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_license);
				// The argument array holds only raw handles, so these calls keep the context and
				// listener reachable until the Java call has returned.
				GC.KeepAlive (context);
				GC.KeepAlive (listener);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/LicenseManager", typeof (LicenseManager));
	}
}
