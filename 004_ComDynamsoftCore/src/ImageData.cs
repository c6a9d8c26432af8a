/*
 * Wraps a Java ImageData object so managed code can reach its pixel buffer, size, layout and
 * orientation fields and convert it to an Android Bitmap. Each property get or set reads or writes
 * the Java field through JNI, keyed by field name plus type signature, so the managed side stores
 * no copy of any value. ToBitmap calls the Java method virtually. GetToBitmapHandler and
 * n_ToBitmap give Java a route back into a managed override of ToBitmap. Every member goes through
 * the shared _members binding, and the parameterless constructor creates the Java object in two
 * phases.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']"
	[global::Android.Runtime.Register ("com/dynamsoft/core/ImageData", DoNotGenerateAcw=true)]
	public class ImageData : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate that GetToBitmapHandler builds on first use, so later lookups reuse
		/// the same delegate instead of creating another.
		/// </summary>
		static Delegate cb_toBitmap;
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

		protected ImageData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='bytes']"
		[Register ("bytes")]
		public global::System.Collections.Generic.IList<global::System.Byte> Bytes {
			get {
				// The key joins the field name and its JNI type, where "[B" means byte array. The
				// returned local reference passes to the array wrapper with TransferLocalRef, so
				// the wrapper owns it and it is not deleted here.
				global::Java.Interop.JniObjectReference __result = _members.InstanceFields.GetObjectValue ("bytes.[B", this);
				return global::Android.Runtime.JavaArray<global::System.Byte>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list becomes a new Java byte array held by a local reference. Once
				// SetValue has stored it in the field, the field refers to the array, so the
				// finally block can release the local reference even if the set throws.
				var __dest = global::Android.Runtime.JavaArray<global::System.Byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("bytes.[B", this, new JniObjectReference (__dest));
				} finally {
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='format']"
		[Register ("format")]
		public int Format {
			// "I" is the JNI signature for int. These int properties read and write the Java field
			// on every access and cache nothing.
			get { return _members.InstanceFields.GetInt32Value ("format.I", this); }
			set { _members.InstanceFields.SetValue ("format.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='height']"
		[Register ("height")]
		public int Height {
			get { return _members.InstanceFields.GetInt32Value ("height.I", this); }
			set { _members.InstanceFields.SetValue ("height.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='orientation']"
		[Register ("orientation")]
		public int Orientation {
			get { return _members.InstanceFields.GetInt32Value ("orientation.I", this); }
			set { _members.InstanceFields.SetValue ("orientation.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='stride']"
		[Register ("stride")]
		public int Stride {
			get { return _members.InstanceFields.GetInt32Value ("stride.I", this); }
			set { _members.InstanceFields.SetValue ("stride.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/field[@name='width']"
		[Register ("width")]
		public int Width {
			get { return _members.InstanceFields.GetInt32Value ("width.I", this); }
			set { _members.InstanceFields.SetValue ("width.I", this, value); }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/constructor[@name='ImageData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ImageData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this object, the method returns here so that no
			// second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes the new Java object match the runtime type, which covers
				// subclasses. The handle is set before FinishCreateInstance runs the Java
				// constructor, so this peer is already attached while that constructor runs.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the native-callable delegate once and caches it in cb_toBitmap. The Register
		/// attribute on ToBitmap names this method as the source of that delegate.
		/// </summary>
		static Delegate GetToBitmapHandler ()
		{
			if (cb_toBitmap == null)
				cb_toBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToBitmap);
			return cb_toBitmap;
		}

		/// <summary>
		/// Runs when Java invokes toBitmap on an object backed by a managed peer. It finds the
		/// existing peer without taking ownership of the borrowed reference, calls the possibly
		/// overridden ToBitmap, and returns a fresh local reference for Java to own.
		/// </summary>
		static IntPtr n_ToBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Core.ImageData __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ImageData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToBitmap ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='ImageData']/method[@name='toBitmap' and count(parameter)=0]"
		[Register ("toBitmap", "()Landroid/graphics/Bitmap;", "GetToBitmapHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap ToBitmap ()
		{
			try {
				// The call takes no arguments, so it passes null. The Bitmap wrapper then takes
				// ownership of the returned local reference.
				JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("toBitmap.()Landroid/graphics/Bitmap;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. class_ref, JniPeerMembers,
		/// ThresholdClass and ThresholdType all read from this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/ImageData", typeof (ImageData));
	}
}
