/*
 * Mirrors the grayscale enhancement mode constants of a Java library class as C# integers. It uses
 * the same JNI peer setup as the other mode classes: a static _members table backs the class
 * handle properties and the no-argument constructor.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumGrayscaleEnhancementMode", DoNotGenerateAcw=true)]
	public class EnumGrayscaleEnhancementMode : global::Java.Lang.Object
	{
		/// <summary>
		/// Auto, General, GrayEqualize, GraySmooth and SharpenSmooth take 1, 2, 4, 8 and 16. Each
		/// is a different single bit, and Skip is 0.
		/// </summary>
		[global::Android.Runtime.Register ("GEM_AUTO")]
		public const int GemAuto = 1;

		[global::Android.Runtime.Register ("GEM_GENERAL")]
		public const int GemGeneral = 2;

		[global::Android.Runtime.Register ("GEM_GRAY_EQUALIZE")]
		public const int GemGrayEqualize = 4;

		[global::Android.Runtime.Register ("GEM_GRAY_SMOOTH")]
		public const int GemGraySmooth = 8;

		/// <summary>
		/// int.MinValue is -2147483648, or 0x80000000, which sets only the sign bit. It is the one
		/// negative value here and shares no bit with any other mode.
		/// </summary>
		[global::Android.Runtime.Register ("GEM_REV")]
		public const int GemRev = int.MinValue;

		[global::Android.Runtime.Register ("GEM_SHARPEN_SMOOTH")]
		public const int GemSharpenSmooth = 16;

		[global::Android.Runtime.Register ("GEM_SKIP")]
		public const int GemSkip = 0;

		/// <summary>
		/// Class handle taken from _members each time it is read.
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


		protected EnumGrayscaleEnhancementMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumGrayscaleEnhancementMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The early return keeps an already attached peer from getting a second Java object.
			// Otherwise the object is allocated for the runtime type, its local reference is
			// handed to this instance, and then the Java no-argument constructor runs on it.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Must name the same Java class as the Register attribute on the type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumGrayscaleEnhancementMode", typeof (EnumGrayscaleEnhancementMode));
	}
}
