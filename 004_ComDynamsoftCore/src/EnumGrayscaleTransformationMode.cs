/*
 * Mirrors the grayscale transformation mode constants of a Java library class as C# integers,
 * together with the JNI peer members that bind the type to that class. Reading a constant needs no
 * Java object. The handle properties and constructors all go through the shared static _members
 * table.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumGrayscaleTransformationMode", DoNotGenerateAcw=true)]
	public class EnumGrayscaleTransformationMode : global::Java.Lang.Object
	{
		/// <summary>
		/// Unlike most of the other mode classes, Auto is 4 here, not 1. Inverted is 1 and Original
		/// is 2, so code that assumes auto equals 1 would select inverted.
		/// </summary>
		[global::Android.Runtime.Register ("GTM_AUTO")]
		public const int GtmAuto = 4;

		[global::Android.Runtime.Register ("GTM_INVERTED")]
		public const int GtmInverted = 1;

		[global::Android.Runtime.Register ("GTM_ORIGINAL")]
		public const int GtmOriginal = 2;

		/// <summary>
		/// Only the sign bit is set (-2147483648), so this is the sole negative value and ranks
		/// below every other mode in an int comparison.
		/// </summary>
		[global::Android.Runtime.Register ("GTM_REV")]
		public const int GtmRev = int.MinValue;

		/// <summary>
		/// Zero, the default of an unset int field, means Skip.
		/// </summary>
		[global::Android.Runtime.Register ("GTM_SKIP")]
		public const int GtmSkip = 0;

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
		/// Used when wrapping an existing Java reference instead of creating a new Java object.
		/// </summary>
		protected EnumGrayscaleTransformationMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumGrayscaleTransformationMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// These three steps must run in this order. The Java object is allocated, its handle
			// is set from the local reference, and only then does FinishCreateInstance invoke the
			// Java constructor on it.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumGrayscaleTransformationMode", typeof (EnumGrayscaleTransformationMode));
	}
}
