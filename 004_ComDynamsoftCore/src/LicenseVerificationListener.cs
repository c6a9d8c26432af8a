/*
 * Binds the Java LicenseVerificationListener interface, whose single callback receives a boolean
 * and a CoreException. ILicenseVerificationListenerInvoker wraps a Java implementation so that
 * managed code can call it. It checks the type on construction, keeps a global reference to the
 * runtime class, resolves the method ID on first call and releases the reference on Dispose. In
 * the other direction, the handler getter and the n_ method let Java invoke a managed
 * implementation of the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='LicenseVerificationListener']"
	[Register ("com/dynamsoft/core/LicenseVerificationListener", "", "Com.Dynamsoft.Core.ILicenseVerificationListenerInvoker")]
	public interface ILicenseVerificationListener : IJavaObject, IDisposable, IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='LicenseVerificationListener']/method[@name='licenseVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.dynamsoft.core.CoreException']]"
		[Register ("licenseVerificationCallback", "(ZLcom/dynamsoft/core/CoreException;)V", "GetLicenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_Handler:Com.Dynamsoft.Core.ILicenseVerificationListenerInvoker, Droid_Core")]
		void LicenseVerificationCallback (bool p0, CoreException p1);

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='LicenseVerificationListener']"
	[Register ("com/dynamsoft/core/LicenseVerificationListener", DoNotGenerateAcw=true)]
	internal class ILicenseVerificationListenerInvoker : Java.Lang.Object, ILicenseVerificationListener {
		/// <summary>
		/// A global reference to the wrapped object's actual class, used for the method ID lookup.
		/// It is zero after Dispose.
		/// </summary>
		nint class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}


		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ILicenseVerificationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILicenseVerificationListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor takes ownership of the handle. A
			// non-listener object throws InvalidCastException naming its Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.dynamsoft.core.LicenseVerificationListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is released and set to zero before base disposal, so a repeated
			// Dispose is harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILicenseVerificationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The cast to Java.Lang.Object reaches Handle, which is already bound by the base
			// constructor. The class's local reference becomes a global reference, and the local
			// one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate's type matches the native call shape: JNI environment, this, the boolean,
		/// then the exception reference. It is built once and cached.
		/// </summary>
		static Delegate GetLicenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_Handler ()
		{
			if (cb_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_ == null)
				cb_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, IntPtr>) n_LicenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_);
			return cb_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_;
		}

		/// <summary>
		/// Both references belong to the Java caller, so they are wrapped with DoNotTransfer. p1 is
		/// null when Java passes a null exception.
		/// </summary>
		static void n_LicenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Dynamsoft.Core.ILicenseVerificationListener __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ILicenseVerificationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dynamsoft.Core.CoreException p1 = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.CoreException> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.LicenseVerificationCallback (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_;
		public unsafe void LicenseVerificationCallback (bool p0, global::Com.Dynamsoft.Core.CoreException p1)
		{
			// "(ZLcom/dynamsoft/core/CoreException;)V" means a boolean and a CoreException
			// argument with a void return. The ID is cached for each instance after the first
			// lookup.
			if (id_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_ == IntPtr.Zero)
				id_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_ = JNIEnv.GetMethodID (class_ref, "licenseVerificationCallback", "(ZLcom/dynamsoft/core/CoreException;)V");
			// The two stack-allocated values must follow the signature's order: the boolean first,
			// then the exception object.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_licenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/LicenseVerificationListener", typeof (ILicenseVerificationListenerInvoker));
	}
}
