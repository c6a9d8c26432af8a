/*
 * Exposes the Java ImageSource interface, whose only member returns an ImageData, as the
 * IImageSource property Image. IImageSourceInvoker wraps any Java object that implements that
 * interface. Its constructor first checks the type, then keeps a global reference to the object's
 * own class, which is used to look up the getImage method ID on first use. Dispose releases that
 * reference. n_GetImage and GetGetImageHandler let Java call into managed implementations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='ImageSource']"
	[Register ("com/dynamsoft/core/ImageSource", "", "Com.Dynamsoft.Core.IImageSourceInvoker")]
	public interface IImageSource : IJavaObject, IDisposable, IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='ImageSource']/method[@name='getImage' and count(parameter)=0]"
		global::Com.Dynamsoft.Core.ImageData Image {
			[Register ("getImage", "()Lcom/dynamsoft/core/ImageData;", "GetGetImageHandler:Com.Dynamsoft.Core.IImageSourceInvoker, Droid_Core")]
			get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='ImageSource']"
	[Register ("com/dynamsoft/core/ImageSource", DoNotGenerateAcw=true)]
	internal class IImageSourceInvoker : Java.Lang.Object, IImageSource {
		/// <summary>
		/// A global reference to the wrapped object's runtime class, not to the interface. It is
		/// zero before construction ends and after Dispose.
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

		public static IImageSource GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImageSource> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor call, before the base constructor takes
			// the handle. A handle that is not an ImageSource throws InvalidCastException naming
			// the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.dynamsoft.core.ImageSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted before base disposal and then set to zero, so a
			// second Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImageSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference for the life of the wrapper and then
			// freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getImage;
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Core.IImageSource __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.IImageSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}
#pragma warning restore 0169

		IntPtr id_getImage;
		public unsafe global::Com.Dynamsoft.Core.ImageData Image {
			get {
				// The method ID is resolved once for each instance against class_ref; zero means
				// it has not been looked up yet.
				if (id_getImage == IntPtr.Zero)
					id_getImage = JNIEnv.GetMethodID (class_ref, "getImage", "()Lcom/dynamsoft/core/ImageData;");
				// The ImageData wrapper takes ownership of the returned local reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<Com.Dynamsoft.Core.ImageData> (JNIEnv.CallObjectMethod (Handle, id_getImage), JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/ImageSource", typeof (IImageSourceInvoker));
	}
}
