/*
 * Wraps a Java result object that holds an ImageData field and has a saveToFile method. Image
 * reads and writes the Java field through the member table on every access, so the managed side
 * caches nothing. SaveToFile converts the path to a Java string and invokes the virtual Java
 * method. n_SaveToFile_Ljava_lang_String_ lets Java reach a managed override by calling back into
 * that virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Dynamsoft.Core;

namespace Com.Dynamsoft.Ddn
{
    [global::Android.Runtime.Register("com/dynamsoft/ddn/NormalizedImageResult", DoNotGenerateAcw = true)]
    public class NormalizedImageResult : Java.Lang.Object
    {
        [global::Android.Runtime.Register("image")]
        public ImageData? Image
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='NormalizedImageResult']/field[@name='image']"
            get
            {
                // The field key is the field name plus its type descriptor. GetObjectValue returns
                // a local reference, and TransferLocalRef lets GetObject take ownership of it, so
                // the reference is not leaked.
                return global::Java.Lang.Object.GetObject<ImageData> (_members.InstanceFields.GetObjectValue ("image.Lcom/dynamsoft/core/ImageData;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='NormalizedImageResult']/field[@name='image']"
            set {
                // Makes a temporary local reference for the value. The finally block frees it even
                // if SetValue throws; Java keeps its own reference once the field is stored.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
            	try {
                    _members.InstanceFields.SetValue ("image.Lcom/dynamsoft/core/ImageData;", this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// JNI handle of this type's Java class, taken from the member table.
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

        protected NormalizedImageResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Same construction order as the other wrappers. It returns early if a handle is already
        /// bound; otherwise it creates the Java instance for the runtime type, binds the handle,
        /// and then runs the Java constructor.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe NormalizedImageResult() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for the Java-to-managed saveToFile path, built on first request and shared by
        /// all instances.
        /// </summary>
        static Delegate? cb_saveToFile_Ljava_lang_String_;
        static Delegate GetSaveToFile_Ljava_lang_String_Handler ()
        {
            if (cb_saveToFile_Ljava_lang_String_ == null)
                cb_saveToFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveToFile_Ljava_lang_String_);
            return cb_saveToFile_Ljava_lang_String_;
        }

        /// <summary>
        /// The Java string is read without taking ownership, because the caller owns it. The
        /// null-forgiving operator passes the result on as non-null.
        /// </summary>
        static void n_SaveToFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dynamsoft.Ddn.NormalizedImageResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var filePath = JNIEnv.GetString(native_filePath, JniHandleOwnership.DoNotTransfer)!;
            __this.SaveToFile (filePath);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='NormalizedImageResult']/method[@name='saveToFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("saveToFile", "(Ljava/lang/String;)V", "GetSaveToFile_Ljava_lang_String_Handler")]
        public virtual unsafe void SaveToFile (string? filePath)
        {
            // The path becomes a local Java string, passed as the single argument of the virtual
            // call. The finally block frees it whether or not the call throws.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_filePath);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("saveToFile.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
            }
        }

        /// <summary>
        /// Created once and keyed by the Java class name. Image, SaveToFile and the overrides above
        /// all use it.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/ddn/NormalizedImageResult", typeof (NormalizedImageResult));
    }
}
