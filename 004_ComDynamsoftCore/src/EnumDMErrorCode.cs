/*
 * Exposes the error codes of a Java library class to C# as integer constants, and lets managed
 * code hold a peer object bound to that same Java class. Reading a constant makes no Java call:
 * const values are compiled into any assembly that reads them, so a change here reaches callers
 * only after they are rebuilt. Every other member goes through the one static _members table,
 * which the handle properties and the public constructor use to reach the Java class.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class, because the named Java
	/// class already exists in the bound library.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumDMErrorCode", DoNotGenerateAcw=true)]
	public class EnumDMErrorCode : global::Java.Lang.Object
	{
		/// <summary>
		/// Zero is the only non-negative code in this class. Every other code is negative and falls
		/// in either the -10000 band or the -20000 band.
		/// </summary>
		[global::Android.Runtime.Register ("DM_OK")]
		public const int DmOk = 0;

		[global::Android.Runtime.Register ("DM_BIND_DEVICE_FAILED")]
		public const int DmBindDeviceFailed = -20005;

		[global::Android.Runtime.Register ("DM_BPP_NOT_SUPPORTED")]
		public const int DmBppNotSupported = -10007;

		[global::Android.Runtime.Register ("DM_DEVICE_NOT_MATCH")]
		public const int DmDeviceNotMatch = -20004;

		/// <summary>
		/// This code lies well outside the run from -20000 to -20010 that the other -20000-band
		/// codes use.
		/// </summary>
		[global::Android.Runtime.Register ("DM_FAILED_TO_REACH_DLS")]
		public const int DmFailedToReachDls = -20200;

		[global::Android.Runtime.Register ("DM_FILETYPE_NOT_SUPPORTED")]
		public const int DmFiletypeNotSupported = -10006;

		[global::Android.Runtime.Register ("DM_FILE_NOT_FOUND")]
		public const int DmFileNotFound = -10005;

		[global::Android.Runtime.Register ("DM_FILE_SAVE_FAILED")]
		public const int DmFileSaveFailed = -10058;

		[global::Android.Runtime.Register ("DM_HANDSHAKE_CODE_INVALID")]
		public const int DmHandshakeCodeInvalid = -20001;

		[global::Android.Runtime.Register ("DM_IMAGE_ORIENTATION_INVALID")]
		public const int DmImageOrientationInvalid = -10060;

		[global::Android.Runtime.Register ("DM_IMAGE_READ_FAILED")]
		public const int DmImageReadFailed = -10012;

		[global::Android.Runtime.Register ("DM_INSTANCE_COUNT_OVER_LIMIT")]
		public const int DmInstanceCountOverLimit = -20008;

		[global::Android.Runtime.Register ("DM_JSON_KEY_INVALID")]
		public const int DmJsonKeyInvalid = -10032;

		[global::Android.Runtime.Register ("DM_JSON_NAME_KEY_MISSING")]
		public const int DmJsonNameKeyMissing = -10034;

		[global::Android.Runtime.Register ("DM_JSON_NAME_VALUE_DUPLICATED")]
		public const int DmJsonNameValueDuplicated = -10035;

		[global::Android.Runtime.Register ("DM_JSON_PARSE_FAILED")]
		public const int DmJsonParseFailed = -10030;

		[global::Android.Runtime.Register ("DM_JSON_TYPE_INVALID")]
		public const int DmJsonTypeInvalid = -10031;

		[global::Android.Runtime.Register ("DM_JSON_VALUE_INVALID")]
		public const int DmJsonValueInvalid = -10033;

		[global::Android.Runtime.Register ("DM_LICENSE_BUFFER_FAILED")]
		public const int DmLicenseBufferFailed = -20002;

		[global::Android.Runtime.Register ("DM_LICENSE_CLIENT_DLL_MISSING")]
		public const int DmLicenseClientDllMissing = -20007;

		[global::Android.Runtime.Register ("DM_LICENSE_EXPIRED")]
		public const int DmLicenseExpired = -10004;

		[global::Android.Runtime.Register ("DM_LICENSE_INIT_SEQUENCE_FAILED")]
		public const int DmLicenseInitSequenceFailed = -20009;

		[global::Android.Runtime.Register ("DM_LICENSE_INTERFACE_CONFLICT")]
		public const int DmLicenseInterfaceConflict = -20006;

		[global::Android.Runtime.Register ("DM_LICENSE_INVALID")]
		public const int DmLicenseInvalid = -10003;

		[global::Android.Runtime.Register ("DM_LICENSE_SYNC_FAILED")]
		public const int DmLicenseSyncFailed = -20003;

		[global::Android.Runtime.Register ("DM_NO_LICENSE")]
		public const int DmNoLicense = -20000;

		[global::Android.Runtime.Register ("DM_NO_MEMORY")]
		public const int DmNoMemory = -10001;

		[global::Android.Runtime.Register ("DM_NULL_POINTER")]
		public const int DmNullPointer = -10002;

		[global::Android.Runtime.Register ("DM_PARAMETER_VALUE_INVALID")]
		public const int DmParameterValueInvalid = -10038;

		[global::Android.Runtime.Register ("DM_STAGE_TYPE_INVALID")]
		public const int DmStageTypeInvalid = -10059;

		[global::Android.Runtime.Register ("DM_TEMPLATE_NAME_INVALID")]
		public const int DmTemplateNameInvalid = -10036;

		[global::Android.Runtime.Register ("DM_TIMEOUT")]
		public const int DmTimeout = -10026;

		[global::Android.Runtime.Register ("DM_TRIAL_LICENSE")]
		public const int DmTrialLicense = -20010;

		/// <summary>
		/// The -10000 band has gaps: nothing is defined between -10007 and -10012, for example. A
		/// code that arrives with no matching constant has no name in this class.
		/// </summary>
		[global::Android.Runtime.Register ("DM_UNKNOWN")]
		public const int DmUnknown = -10000;

		/// <summary>
		/// JNI class handle read from _members on each access, for binding code in this assembly
		/// that needs the Java class reference.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Overridden so the base class sees this type's own Java class handle from _members rather
		/// than the handle for Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Paired with ThresholdClass. It gives the managed type _members was built for, which is
		/// EnumDMErrorCode itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides whether this peer
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected EnumDMErrorCode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumDMErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, the constructor stops here, so a second Java
			// instance is never created for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than this class lets a managed subclass be created as its
			// own Java type.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs. TransferLocalRef hands the
			// local reference over to this object.
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Built once per type. The JNI class name here must agree with the Register attribute on
		/// the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumDMErrorCode", typeof (EnumDMErrorCode));
	}
}
