/*
 * Mirrors the scale-up mode constants of a Java library class as C# integers, plus the JNI peer
 * members that bind this type to that class. Reading a constant needs no Java object, while the
 * class handle properties and the constructor go through the static _members table.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumScaleUpMode", DoNotGenerateAcw=true)]
	public class EnumScaleUpMode : global::Java.Lang.Object
	{
		/// <summary>
		/// Auto is 1, linear interpolation 2 and nearest neighbour 4, one bit each, with Skip at 0.
		/// </summary>
		[global::Android.Runtime.Register ("SUM_AUTO")]
		public const int SumAuto = 1;

		[global::Android.Runtime.Register ("SUM_LINEAR_INTERPOLATION")]
		public const int SumLinearInterpolation = 2;

		[global::Android.Runtime.Register ("SUM_NEAREST_NEIGHBOUR_INTERPOLATION")]
		public const int SumNearestNeighbourInterpolation = 4;

		/// <summary>
		/// int.MinValue (0x80000000) sets only the sign bit. It is the one negative value and
		/// shares no bit with the other modes.
		/// </summary>
		[global::Android.Runtime.Register ("SUM_REV")]
		public const int SumRev = int.MinValue;

		[global::Android.Runtime.Register ("SUM_SKIP")]
		public const int SumSkip = 0;

		/// <summary>
		/// Class handle for this type as resolved by _members.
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
		/// Runtime entry point for wrapping an existing Java reference. The transfer argument sets
		/// ownership of that reference.
		/// </summary>
		protected EnumScaleUpMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumScaleUpMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java object already exists, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumScaleUpMode", typeof (EnumScaleUpMode));
	}
}
