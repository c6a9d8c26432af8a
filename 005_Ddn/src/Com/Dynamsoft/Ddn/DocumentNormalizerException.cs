/*
 * Exposes a Java exception type and a Java class of integer error-code constants to C# through
 * Android's JNI bridge. Each type builds one static JniPeerMembers table keyed by its Java class
 * name, and class_ref, JniPeerMembers and ThresholdClass all read from that table, so member calls
 * and type checks resolve against that class. ErrorCode is read by invoking the Java getter
 * through the table. n_GetErrorCode is the reverse path: Java calls it to reach a managed
 * override, through a delegate that is built on first use. The error codes are C# constants
 * matching the registered Java field names, so reading them makes no JNI call.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.Dynamsoft.Ddn
{
    [global::Android.Runtime.Register("com/dynamsoft/ddn/DocumentNormalizerException", DoNotGenerateAcw = true)]
    public class DocumentNormalizerException : Java.Lang.Exception
    {
        /// <summary>
        /// Delegate for the Java-to-managed ErrorCode path. It is null until GetGetErrorCodeHandler
        /// first runs, and all instances then share it.
        /// </summary>
        static Delegate? cb_getErrorCode;

        /// <summary>
        /// JNI handle of this type's Java class, taken from the shared member table. The `new`
        /// modifier hides the inherited class_ref, so lookups through this type use its own Java
        /// class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The runtime reads this table to dispatch InstanceMethods calls made on this object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// The runtime compares calls against this Java class handle to tell this exact type apart
        /// from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer argument decides whether the
        /// wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected DocumentNormalizerException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds the delegate lazily on first request. There is no lock, so two threads can each
        /// build one, and the last assignment stays in the field.
        /// </summary>
        static Delegate GetGetErrorCodeHandler()
        {
            if (cb_getErrorCode == null)
                cb_getErrorCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetErrorCode);
            return cb_getErrorCode;
        }

        /// <summary>
        /// Java calls this when the getter is registered for a managed subclass. It finds the
        /// managed peer for the Java object and reads the virtual ErrorCode property, so any C#
        /// override runs.
        /// </summary>
        static int n_GetErrorCode(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the JNI caller and must not
            // be released here.
            var __this = global::Java.Lang.Object.GetObject<Com.Dynamsoft.Ddn.DocumentNormalizerException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ErrorCode;
        }

        public virtual unsafe int ErrorCode
        {
            // Binds this getter to the Java method getErrorCode with signature ()I, which takes no
            // arguments and returns an int, and names the handler used for overrides.
            [Register("getErrorCode", "()I", "GetGetErrorCodeHandler")]
            get
            {
                const string __id = "getErrorCode.()I";
                // The method key is "name.signature". The argument pointer is null because the
                // method takes no arguments.
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
        }

        /// <summary>
        /// Created once, when the type is initialised, and keyed by the Java class name. Every
        /// property above reads from it.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dynamsoft/ddn/DocumentNormalizerException", typeof(DocumentNormalizerException));
    }
    /// <summary>
    /// Error-code constants. DmSuccess is 0 and every other code listed is negative. They are meant
    /// to be compared with DocumentNormalizerException.ErrorCode, for example `ex.ErrorCode ==
    /// EnumDDNErrorCode.DmLicenseExpired`.
    /// </summary>
    [global::Android.Runtime.Register("com/dynamsoft/ddn/EnumDDNErrorCode", DoNotGenerateAcw = true)]
    public class EnumDDNErrorCode : Java.Lang.Object
    {
        /// <summary>
        /// Each Register attribute names the Java static field that the constant below mirrors.
        /// </summary>
        [global::Android.Runtime.Register("DDN_CONTENT_NOT_FOUND")]
        public const int DdnContentNotFound = -50001;

        [global::Android.Runtime.Register("DM_BIND_DEVICE_FAILED")]
        public const int DmBindDeviceFailed = -20005;

        [global::Android.Runtime.Register("DM_DEVICE_NOT_MATCH")]
        public const int DmDeviceNotMatch = -20004;

        [global::Android.Runtime.Register("DM_FAILED_TO_REACH_DLS")]
        public const int DmFailedToReachDls = -20200;

        [global::Android.Runtime.Register("DM_FILE_NOT_FOUND")]
        public const int DmFileNotFound = -10005;

        [global::Android.Runtime.Register("DM_GET_MODE_ARGUMENT_ERROR")]
        public const int DmGetModeArgumentError = -10055;

        [global::Android.Runtime.Register("DM_HANDSHAKE_CODE_INVALID")]
        public const int DmHandshakeCodeInvalid = -20001;

        [global::Android.Runtime.Register("DM_IMAGE_ORIENTATION_INVALID")]
        public const int DmImageOrientationInvalid = -10060;

        [global::Android.Runtime.Register("DM_IMAGE_READ_FAILED")]
        public const int DmImageReadFailed = -10012;

        [global::Android.Runtime.Register("DM_INSTANCE_COUNT_OVER_LIMITED")]
        public const int DmInstanceCountOverLimited = -20008;

        [global::Android.Runtime.Register("DM_JSON_KEY_INVALID")]
        public const int DmJsonKeyInvalid = -10032;

        [global::Android.Runtime.Register("DM_JSON_NAME_KEY_MISSING")]
        public const int DmJsonNameKeyMissing = -10034;

        [global::Android.Runtime.Register("DM_JSON_NAME_REFERENCE_INVALID")]
        public const int DmJsonNameReferenceInvalid = -10037;

        [global::Android.Runtime.Register("DM_JSON_NAME_VALUE_DUPLICATED")]
        public const int DmJsonNameValueDuplicated = -10035;

        [global::Android.Runtime.Register("DM_JSON_PARSE_FAILED")]
        public const int DmJsonParseFailed = -10030;

        [global::Android.Runtime.Register("DM_JSON_TYPE_INVALID")]
        public const int DmJsonTypeInvalid = -10031;

        [global::Android.Runtime.Register("DM_JSON_VALUE_INVALID")]
        public const int DmJsonValueInvalid = -10033;

        [global::Android.Runtime.Register("DM_LICENSE_BUFFER_FAILED")]
        public const int DmLicenseBufferFailed = -20002;

        [global::Android.Runtime.Register("DM_LICENSE_CLIENT_DLL_MISSING")]
        public const int DmLicenseClientDllMissing = -20007;

        [global::Android.Runtime.Register("DM_LICENSE_EXPIRED")]
        public const int DmLicenseExpired = -10004;

        [global::Android.Runtime.Register("DM_LICENSE_INIT_SEQUENCE_FAILED")]
        public const int DmLicenseInitSequenceFailed = -20009;

        [global::Android.Runtime.Register("DM_LICENSE_INTERFACE_CONFLICT")]
        public const int DmLicenseInterfaceConflict = -20006;

        [global::Android.Runtime.Register("DM_LICENSE_INVALID")]
        public const int DmLicenseInvalid = -10003;

        [global::Android.Runtime.Register("DM_LICENSE_SYNC_FAILED")]
        public const int DmLicenseSyncFailed = -20003;

        [global::Android.Runtime.Register("DM_NO_LICENSE")]
        public const int DmNoLicense = -20000;

        [global::Android.Runtime.Register("DM_NO_MEMORY")]
        public const int DmNoMemory = -10001;

        [global::Android.Runtime.Register("DM_NULL_REFERENCE")]
        public const int DmNullReference = -10002;

        [global::Android.Runtime.Register("DM_PARAMETER_VALUE_INVALID")]
        public const int DmParameterValueInvalid = -10038;

        [global::Android.Runtime.Register("DM_QUADRILATERAL_INVALID")]
        public const int DmQuadrilateralInvalid = -10057;

        [global::Android.Runtime.Register("DM_SET_MODE_ARGUMENT_ERROR")]
        public const int DmSetModeArgumentError = -10051;

        /// <summary>
        /// The only non-negative code here. A value of 0 means success.
        /// </summary>
        [global::Android.Runtime.Register("DM_SUCCESS")]
        public const int DmSuccess = 0;

        [global::Android.Runtime.Register("DM_TEMPLATE_NAME_INVALID")]
        public const int DmTemplateNameInvalid = -10036;

        [global::Android.Runtime.Register("DM_TIMEOUT")]
        public const int DmTimeout = -10026;

        [global::Android.Runtime.Register("DM_TRIAL_LICENSE")]
        public const int DmTrialLicense = -20010;

        [global::Android.Runtime.Register("DM_UNKNOWN")]
        public const int DmUnknown = -10000;

        /// <summary>
        /// JNI handle of this type's Java class, taken from the member table and hidden from the
        /// base class the same way as in the exception type.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected EnumDDNErrorCode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The base class receives a zero handle, so no Java object exists yet. If a handle is
        /// already set, the Java side built the object and is activating this managed peer, so the
        /// constructor returns without creating a second instance.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe EnumDDNErrorCode() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing GetType() means a managed subclass is created with its own Java class.
                // SetHandle must run before FinishCreateInstance, because that call passes `this`
                // to the Java constructor. TransferLocalRef hands the new local reference to the
                // wrapper.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The member table for EnumDDNErrorCode, keyed by its Java class name.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dynamsoft/ddn/EnumDDNErrorCode", typeof(EnumDDNErrorCode));
    }
}
