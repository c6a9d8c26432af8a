/*
 * Exposes the Java class's integer result codes as C# constants and lets managed code hold or
 * create an instance of that Java class through JNI. The constants fall into three groups: 0 for
 * DceOk, DCE_ codes between -10000 and -10045, and DM_ codes between -20000 and -20200, so any
 * nonzero code marks a failure. A single static peer table, built from the JNI class name, serves
 * every handle, type and constructor call below. The values are C# const, so they are compiled
 * into each assembly that reads them; a changed value reaches callers only after they are rebuilt,
 * and it must still equal the Java value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumDCEErrorCode", DoNotGenerateAcw=true)]
	public class EnumDCEErrorCode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_CAMERA_ID_NOT_EXIST']"
		[Register ("DCE_CAMERA_ID_NOT_EXIST")]
		public const int DceCameraIdNotExist = -10006;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_CAMERA_MODULE_NOT_EXIST']"
		[Register ("DCE_CAMERA_MODULE_NOT_EXIST")]
		public const int DceCameraModuleNotExist = -10003;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_FILE_NOT_FOUND']"
		[Register ("DCE_FILE_NOT_FOUND")]
		public const int DceFileNotFound = -10004;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_JSON_PARSE_FAILED']"
		[Register ("DCE_JSON_PARSE_FAILED")]
		public const int DceJsonParseFailed = -10005;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_LICENSEKEY_NOT_MATCHED']"
		[Register ("DCE_LICENSEKEY_NOT_MATCHED")]
		public const int DceLicensekeyNotMatched = -10043;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_LICENSE_EXPIRED']"
		[Register ("DCE_LICENSE_EXPIRED")]
		public const int DceLicenseExpired = -10002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_LICENSE_INVALID']"
		[Register ("DCE_LICENSE_INVALID")]
		public const int DceLicenseInvalid = -10001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_NO_SENSOR']"
		[Register ("DCE_NO_SENSOR")]
		public const int DceNoSensor = -10045;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_OK']"
		[Register ("DCE_OK")]
		public const int DceOk = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_PARAMETER_VALUE_INVALID']"
		[Register ("DCE_PARAMETER_VALUE_INVALID")]
		public const int DceParameterValueInvalid = -10038;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_REQUEST_FAILED']"
		[Register ("DCE_REQUEST_FAILED")]
		public const int DceRequestFailed = -10044;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DCE_UNKNOWN']"
		[Register ("DCE_UNKNOWN")]
		public const int DceUnknown = -10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_BIND_DEVICE_FAILED']"
		[Register ("DM_BIND_DEVICE_FAILED")]
		public const int DmBindDeviceFailed = -20005;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_DEVICE_NOT_MATCH']"
		[Register ("DM_DEVICE_NOT_MATCH")]
		public const int DmDeviceNotMatch = -20004;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_FAILED_TO_REACH_DLS']"
		[Register ("DM_FAILED_TO_REACH_DLS")]
		public const int DmFailedToReachDls = -20200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_HANDSHAKE_CODE_INVALID']"
		[Register ("DM_HANDSHAKE_CODE_INVALID")]
		public const int DmHandshakeCodeInvalid = -20001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_INSTANCE_COUNT_OVER_LIMITED']"
		[Register ("DM_INSTANCE_COUNT_OVER_LIMITED")]
		public const int DmInstanceCountOverLimited = -20008;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_LICENSE_BUFFER_FAILED']"
		[Register ("DM_LICENSE_BUFFER_FAILED")]
		public const int DmLicenseBufferFailed = -20002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_LICENSE_CLIENT_DLL_MISSING']"
		[Register ("DM_LICENSE_CLIENT_DLL_MISSING")]
		public const int DmLicenseClientDllMissing = -20007;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_LICENSE_INIT_SEQUENCE_FAILED']"
		[Register ("DM_LICENSE_INIT_SEQUENCE_FAILED")]
		public const int DmLicenseInitSequenceFailed = -20009;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_LICENSE_INTERFACE_CONFLICT']"
		[Register ("DM_LICENSE_INTERFACE_CONFLICT")]
		public const int DmLicenseInterfaceConflict = -20006;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_LICENSE_SYNC_FAILED']"
		[Register ("DM_LICENSE_SYNC_FAILED")]
		public const int DmLicenseSyncFailed = -20003;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_NO_LICENSE']"
		[Register ("DM_NO_LICENSE")]
		public const int DmNoLicense = -20000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/field[@name='DM_TRIAL_LICENSE']"
		[Register ("DM_TRIAL_LICENSE")]
		public const int DmTrialLicense = -20010;

		/// <summary>
		/// Shared member table for this Java class, keyed by its JNI name
		/// "com/dynamsoft/dce/EnumDCEErrorCode"; if the name differs from the Java class, every
		/// member access below fails when it is first resolved. It is static so all instances and
		/// class_ref reuse the same resolved class reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumDCEErrorCode", typeof (EnumDCEErrorCode));

		/// <summary>
		/// Gives the base Java.Lang.Object this class's own member table, so inherited JNI calls
		/// resolve against this Java class rather than a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the JNI handle of this binding's Java class to the base type; class_ref returns
		/// the same handle.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered with the peer table, paired with the class handle in
		/// ThresholdClass.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected EnumDCEErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDCEErrorCode']/constructor[@name='EnumDCEErrorCode' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumDCEErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with a zero handle, so a nonzero handle here means a Java peer
			// is already attached; creating another would leave one of the two unbound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts creation with the Java no-argument constructor signature "()V" and passes
				// the runtime type, so a managed subclass is created as its own type rather than
				// this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new local reference to this object before construction finishes;
				// TransferLocalRef makes this wrapper responsible for that reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor call on this object, whose handle SetHandle has
				// just set, so the two calls must stay in this order.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Class handle for other bindings in this assembly, read from the same table as
		/// ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
