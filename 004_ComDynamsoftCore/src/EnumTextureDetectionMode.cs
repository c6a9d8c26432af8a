/*
 * Mirrors the texture detection mode constants of a Java library class as C# integers. The other
 * members bind the type to that Java class through the static _members table, which every handle
 * property and the public constructor use.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumTextureDetectionMode", DoNotGenerateAcw=true)]
	public class EnumTextureDetectionMode : global::Java.Lang.Object
	{
		/// <summary>
		/// Besides Skip (0) and REV, only two modes are defined: Auto at 1 and general width
		/// concentration at 2.
		/// </summary>
		[global::Android.Runtime.Register ("TDM_AUTO")]
		public const int TdmAuto = 1;

		[global::Android.Runtime.Register ("TDM_GENERAL_WIDTH_CONCENTRATION")]
		public const int TdmGeneralWidthConcentration = 2;

		/// <summary>
		/// -2147483648 sets only the sign bit. It is the single negative value here and overlaps
		/// neither of the other modes.
		/// </summary>
		[global::Android.Runtime.Register ("TDM_REV")]
		public const int TdmRev = int.MinValue;

		[global::Android.Runtime.Register ("TDM_SKIP")]
		public const int TdmSkip = 0;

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
			// Returns this type's own Java class handle from _members, not the one for
			// Java.Lang.Object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		protected EnumTextureDetectionMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumTextureDetectionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// With no handle yet, the steps below allocate the Java object, take ownership of its
			// local reference, and then run the Java no-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumTextureDetectionMode", typeof (EnumTextureDetectionMode));
	}
}
