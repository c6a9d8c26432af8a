/*
 * Mirrors the image pixel format constants of a Java library class as C# integers. It uses the
 * same JNI peer setup as the other classes here, with a static _members table backing the class
 * handle properties and the constructors. The constants themselves are compile-time values and
 * never touch Java.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumImagePixelFormat", DoNotGenerateAcw=true)]
	public class EnumImagePixelFormat : global::Java.Lang.Object
	{
		/// <summary>
		/// Values run from 0 to 12 with no gaps but are declared by name, not by number. They are
		/// plain ordinals rather than bits: OR-ing RGB_565 (4) with RGB_161616 (8) gives 12, which
		/// is BGR_888.
		/// </summary>
		[global::Android.Runtime.Register ("IPF_ABGR_16161616")]
		public const int IpfAbgr16161616 = 11;

		[global::Android.Runtime.Register ("IPF_ABGR_8888")]
		public const int IpfAbgr8888 = 10;

		[global::Android.Runtime.Register ("IPF_ARGB_16161616")]
		public const int IpfArgb16161616 = 9;

		[global::Android.Runtime.Register ("IPF_ARGB_8888")]
		public const int IpfArgb8888 = 7;

		[global::Android.Runtime.Register ("IPF_BGR_888")]
		public const int IpfBgr888 = 12;

		/// <summary>
		/// Binary is 0, so an int left at its default reads as this format.
		/// </summary>
		[global::Android.Runtime.Register ("IPF_BINARY")]
		public const int IpfBinary = 0;

		[global::Android.Runtime.Register ("IPF_BINARYINVERTED")]
		public const int IpfBinaryinverted = 1;

		[global::Android.Runtime.Register ("IPF_GRAYSCALED")]
		public const int IpfGrayscaled = 2;

		[global::Android.Runtime.Register ("IPF_NV21")]
		public const int IpfNv21 = 3;

		[global::Android.Runtime.Register ("IPF_RGB_161616")]
		public const int IpfRgb161616 = 8;

		[global::Android.Runtime.Register ("IPF_RGB_555")]
		public const int IpfRgb555 = 5;

		[global::Android.Runtime.Register ("IPF_RGB_565")]
		public const int IpfRgb565 = 4;

		[global::Android.Runtime.Register ("IPF_RGB_888")]
		public const int IpfRgb888 = 6;

		/// <summary>
		/// JNI class handle for this type, read from _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps an existing Java reference, with transfer deciding who owns it afterwards.
		/// </summary>
		protected EnumImagePixelFormat (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumImagePixelFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns without creating anything when a Java object is already attached, so the
			// peer never ends up with two. Otherwise the object is created for GetType(), so
			// subclasses get their own Java type.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Created once when the type is initialised. The class name must match the Register
		/// attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumImagePixelFormat", typeof (EnumImagePixelFormat));
	}
}
