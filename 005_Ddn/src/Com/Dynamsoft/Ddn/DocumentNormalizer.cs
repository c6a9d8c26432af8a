/*
 * Wraps a Java document-normalizer class so that managed code can call it through JNI. Each public
 * method packs its arguments into a JNI argument block, invokes the Java method through the shared
 * `_members` table, converts the returned reference into a managed object, and releases temporary
 * references. For most virtual methods, a static delegate and an `n_` callback let Java calls
 * reach a managed override. Quad detection, normalization and settings I/O are synchronous calls.
 * The `DetectResult` event attaches a listener implementor through `SetDetectResultListener`,
 * tracked by a weak reference shared by its add and remove accessors.
 */
using Android.Runtime;
using Android.Graphics;
using Java.Interop;
using System;
using Com.Dynamsoft.Core;
using Com.Dynamsoft.Dce;

namespace Com.Dynamsoft.Ddn
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']"
    [global::Android.Runtime.Register("com/dynamsoft/ddn/DocumentNormalizer", DoNotGenerateAcw = true)]
    public partial class DocumentNormalizer : global::Java.Lang.Object
    {
        /// <summary>
        /// Weak reference to the listener implementor that the DetectResult event installs on the
        /// Java side. Both event accessors pass this field by ref, so adding more handlers reuses
        /// one implementor while it is alive. Because the reference is weak, this object does not
        /// keep the implementor alive; a fresh one is created only when none is held.
        /// </summary>
        private WeakReference weak_implementor_SetDetectResultListener;
        /// <summary>
        /// JNI class handle of the bound Java class, read from the shared peer-member table. `new`
        /// hides the base member of the same name so that lookups made through this type resolve to
        /// this Java class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Exposes the per-class member table that the Java interop runtime uses to look up and
        /// cache method IDs for this type. It is hidden from the debugger and IntelliSense because
        /// callers never use it directly.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Java class handle the base object compares against when deciding whether a call needs
        /// special dispatch. It comes from the same member table as `class_ref`, so the two always
        /// name the same class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type that marks the boundary of this binding. The interop runtime compares it
        /// with the instance's runtime type to tell a plain wrapper from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Single static table of cached JNI method and field IDs for the Java class, keyed by the
        /// signature strings used below. Every call in this type goes through it, so the JNI names
        /// in those strings must match the Java class exactly, or the lookup fails at run time.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dynamsoft/ddn/DocumentNormalizer", typeof (DocumentNormalizer));
        /// <summary>
        /// Activation constructor used when the runtime wraps an existing Java reference;
        /// `transfer` decides whether this wrapper takes over and later frees that reference.
        /// </summary>
        protected DocumentNormalizer (IntPtr javaReference, JniHandleOwnership transfer) : 
                base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Static property that calls the Java static `getVersion` with no arguments and returns
        /// its string.
        /// </summary>
        public static unsafe string Version {
            [Register ("getVersion", "()Ljava/lang/String;", "")]
            get {
                // Key into the member table: the method name and JNI signature, where `()` is no
                // parameters and `Ljava/lang/String;` is the return type.
                const string __id = "getVersion.()Ljava/lang/String;";
                // A static call needs no instance, so only the method key and a null argument
                // block are passed.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // TransferLocalRef makes the conversion free the Java local reference once the
                // managed string is built; a null Java string comes back as null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/constructor[@name='DocumentNormalizer' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe DocumentNormalizer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A derived type's construction path may already have bound a Java instance before
            // this body runs; creating another here would leak it and replace the handle, so the
            // constructor stops early.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing `GetType()` rather than this class lets a managed subclass create an
                // instance of its own Java counterpart, so Java-side calls can reach its
                // overrides.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Binds this wrapper to the new Java object and takes ownership of the local
                // reference, which the runtime turns into a longer-lived reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction by running the Java no-argument constructor now that the
            // handle is registered; the split start/finish sequence must stay in this order.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Lazily cached delegate for Java-to-managed calls of the Bitmap overload of detectQuad;
        /// the Register attribute names the getter below as its connector.
        /// </summary>
        static Delegate cb_detectQuad_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
        static Delegate GetDetectQuad_Landroid_graphics_Bitmap_Handler ()
        {
            // The check-then-assign is not locked, so two threads may each create a delegate;
            // either one is equivalent, and the last assignment simply wins.
            if (cb_detectQuad_Landroid_graphics_Bitmap_ == null)
                cb_detectQuad_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DetectQuad_Landroid_graphics_Bitmap_);
            return cb_detectQuad_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Entry point when Java invokes detectQuad(Bitmap) on an instance backed by a managed
        /// object: it resolves the managed peers, dispatches to the virtual method, and returns a
        /// Java array reference.
        /// </summary>
        static IntPtr n_DetectQuad_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceImage)
        {
            // DoNotTransfer is used because the incoming references belong to the JNI caller and
            // must not be freed here.
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A null Java bitmap comes back as a null managed argument, which the managed method
            // passes on unchanged.
            var sourceImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_sourceImage, JniHandleOwnership.DoNotTransfer);
            // Converts the managed result array back into a new Java array reference for the
            // caller.
            return JNIEnv.NewArray(__this.DetectQuad (sourceImage));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='detectQuad' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
        [Register ("detectQuad", "(Landroid/graphics/Bitmap;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", "GetDetectQuad_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.DetectedQuadResult[] DetectQuad (global::Android.Graphics.Bitmap sourceImage)
        {
            // Calls the Java detectQuad(Bitmap) and converts the returned Java array into a
            // managed array of result wrappers.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null bitmap is passed to Java as a null reference rather than rejected here;
                // how it is handled is up to the Java method.
                __args [0] = new JniArgumentValue (sourceImage == null ? IntPtr.Zero : sourceImage.Handle);
                // Virtual invocation through the member table: for a plain wrapper the call is
                // dispatched normally, while for a managed subclass the runtime calls the Java
                // implementation directly, so an override that calls base does not loop back into
                // itself.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectQuad.(Landroid/graphics/Bitmap;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", this, __args);
                // GetArray with TransferLocalRef builds a managed array whose elements wrap each
                // Java element, then frees the local reference to the Java array.
                return (global::Com.Dynamsoft.Ddn.DetectedQuadResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Ddn.DetectedQuadResult));
            } finally {
                    // Keeps the bitmap wrapper reachable until the JNI call returns, so the
                    // collector cannot finalize it and release its handle while Java is still
                    // using it.
                    GC.KeepAlive (sourceImage);
            }
        }

        /// <summary>
        /// Cached delegate for the ImageData overload of detectQuad; it follows the same
        /// lazy-creation pattern as the Bitmap overload.
        /// </summary>
        static Delegate cb_detectQuad_Lcom_dynamsoft_core_ImageData_;
#pragma warning disable 0169
        static Delegate GetDetectQuad_Lcom_dynamsoft_core_ImageData_Handler ()
        {
            if (cb_detectQuad_Lcom_dynamsoft_core_ImageData_ == null)
                cb_detectQuad_Lcom_dynamsoft_core_ImageData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DetectQuad_Lcom_dynamsoft_core_ImageData_);
            return cb_detectQuad_Lcom_dynamsoft_core_ImageData_;
        }

        /// <summary>
        /// Java-to-managed entry for detectQuad(ImageData); it mirrors the Bitmap callback with
        /// only the argument type changed.
        /// </summary>
        static IntPtr n_DetectQuad_Lcom_dynamsoft_core_ImageData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceImage)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sourceImage = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ImageData> (native_sourceImage, JniHandleOwnership.DoNotTransfer);
            // The managed result array is copied into a new Java array so that the Java caller
            // receives a native array of result objects.
            return JNIEnv.NewArray(__this.DetectQuad (sourceImage));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='detectQuad' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.core.ImageData']]"
        [Register ("detectQuad", "(Lcom/dynamsoft/core/ImageData;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", "GetDetectQuad_Lcom_dynamsoft_core_ImageData_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.DetectedQuadResult[] DetectQuad (global::Com.Dynamsoft.Core.ImageData sourceImage)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (sourceImage == null ? IntPtr.Zero : sourceImage.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectQuad.(Lcom/dynamsoft/core/ImageData;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", this, __args);
                return (global::Com.Dynamsoft.Ddn.DetectedQuadResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Ddn.DetectedQuadResult));
            } finally {
                    GC.KeepAlive (sourceImage);
            }
        }

        /// <summary>
        /// Cached delegate for the file-path overload of detectQuad.
        /// </summary>
        static Delegate cb_detectQuad_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetDetectQuad_Ljava_lang_String_Handler ()
        {
            if (cb_detectQuad_Ljava_lang_String_ == null)
                cb_detectQuad_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_DetectQuad_Ljava_lang_String_);
            return cb_detectQuad_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for detectQuad(String); the path arrives as a Java string and is
        /// converted before dispatch.
        /// </summary>
        static IntPtr n_DetectQuad_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFilePath)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string without taking ownership of the
            // caller's reference.
            var sourceFilePath = JNIEnv.GetString (native_sourceFilePath, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray(__this.DetectQuad (sourceFilePath));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='detectQuad' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("detectQuad", "(Ljava/lang/String;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", "GetDetectQuad_Ljava_lang_String_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.DetectedQuadResult[] DetectQuad (string sourceFilePath)
        {
            // The managed path is copied into a new Java string local reference before the call,
            // so the finally block must delete it whether the call returns or throws.
            IntPtr native_sourceFilePath = JNIEnv.NewString (sourceFilePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_sourceFilePath);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("detectQuad.(Ljava/lang/String;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", this, __args);
                return (global::Com.Dynamsoft.Ddn.DetectedQuadResult[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Ddn.DetectedQuadResult));
            } finally {
                // Frees the Java string built for the path. Without this, repeated calls on a
                // thread that never returns to Java would fill its local-reference table.
                JNIEnv.DeleteLocalRef (native_sourceFilePath);
            }
        }

        /// <summary>
        /// Cached delegate for initRuntimeSettingsFromFile, which returns void and so uses a void
        /// marshalling signature.
        /// </summary>
        static Delegate cb_initRuntimeSettingsFromFile_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInitRuntimeSettingsFromFile_Ljava_lang_String_Handler ()
        {
            if (cb_initRuntimeSettingsFromFile_Ljava_lang_String_ == null)
                cb_initRuntimeSettingsFromFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitRuntimeSettingsFromFile_Ljava_lang_String_);
            return cb_initRuntimeSettingsFromFile_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for initRuntimeSettingsFromFile; it converts the path and calls
        /// the managed virtual method, returning nothing.
        /// </summary>
        static void n_InitRuntimeSettingsFromFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            __this.InitRuntimeSettingsFromFile (filePath);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='initRuntimeSettingsFromFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("initRuntimeSettingsFromFile", "(Ljava/lang/String;)V", "GetInitRuntimeSettingsFromFile_Ljava_lang_String_Handler")]
        public virtual unsafe void InitRuntimeSettingsFromFile (string filePath)
        {
            // Builds a Java string for the settings file path; the call passes it as the only
            // argument and the finally block deletes it.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_filePath);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("initRuntimeSettingsFromFile.(Ljava/lang/String;)V", this, __args);
            } finally {
                // The local reference is deleted even when the Java method throws, so a failed
                // settings load does not leak it.
                JNIEnv.DeleteLocalRef (native_filePath);
            }
        }

        /// <summary>
        /// Cached delegate for initRuntimeSettingsFromString, the variant that takes settings
        /// content rather than a file path.
        /// </summary>
        static Delegate cb_initRuntimeSettingsFromString_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetInitRuntimeSettingsFromString_Ljava_lang_String_Handler ()
        {
            if (cb_initRuntimeSettingsFromString_Ljava_lang_String_ == null)
                cb_initRuntimeSettingsFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitRuntimeSettingsFromString_Ljava_lang_String_);
            return cb_initRuntimeSettingsFromString_Ljava_lang_String_;
        }

        static void n_InitRuntimeSettingsFromString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer);
            __this.InitRuntimeSettingsFromString (content);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='initRuntimeSettingsFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("initRuntimeSettingsFromString", "(Ljava/lang/String;)V", "GetInitRuntimeSettingsFromString_Ljava_lang_String_Handler")]
        public virtual unsafe void InitRuntimeSettingsFromString (string content)
        {
            // The settings text is copied into a Java string and passed as-is; this wrapper does
            // not parse or check it.
            IntPtr native_content = JNIEnv.NewString (content);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_content);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("initRuntimeSettingsFromString.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_content);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='nativeSaveToFile' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.core.ImageData'] and parameter[2][@type='java.lang.String']]"
        [Register ("nativeSaveToFile", "(Lcom/dynamsoft/core/ImageData;Ljava/lang/String;)Lcom/dynamsoft/ddn/DocumentNormalizerException;", "")]
        public static unsafe global::Com.Dynamsoft.Ddn.DocumentNormalizerException? NativeSaveToFile (global::Com.Dynamsoft.Core.ImageData imageData, string filePath)
        {
            // Static helper with no instance: it passes image data and a target path to Java and
            // returns whatever exception object the Java method hands back, instead of throwing
            // it.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Null image data is sent as a Java null; only the path needs a temporary Java
                // string.
                __args [0] = new JniArgumentValue (imageData == null ? IntPtr.Zero : imageData.Handle);
                __args [1] = new JniArgumentValue (native_filePath);
                // The returned object reference is a value of the exception type, not a thrown
                // exception, so a failure reported this way does not unwind the C# stack.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("nativeSaveToFile.(Lcom/dynamsoft/core/ImageData;Ljava/lang/String;)Lcom/dynamsoft/ddn/DocumentNormalizerException;", __args);
                // A null Java result maps to C# null, which is why the return type is nullable;
                // callers must check the value to tell a reported failure from none.
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Ddn.DocumentNormalizerException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_filePath);
                    // Keeps the image-data wrapper alive until Java is done with its handle; the
                    // path string needs no keep-alive because its reference was deleted just
                    // above.
                    GC.KeepAlive (imageData);
            }
        }

        /// <summary>
        /// Cached delegate for the Bitmap-plus-Quadrilateral overload of normalize, which takes two
        /// object arguments and returns one.
        /// </summary>
        static Delegate cb_normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_;
#pragma warning disable 0169
        static Delegate GetNormalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_Handler ()
        {
            if (cb_normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_ == null)
                cb_normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_);
            return cb_normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_;
        }

        /// <summary>
        /// Java-to-managed entry for normalize(Bitmap, Quadrilateral); both arguments are wrapped
        /// without ownership before the managed override is called.
        /// </summary>
        static IntPtr n_Normalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceImage, IntPtr native_quad)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sourceImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_sourceImage, JniHandleOwnership.DoNotTransfer);
            var quad = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.Quadrilateral> (native_quad, JniHandleOwnership.DoNotTransfer);
            // Converts the managed result back to a Java local reference; a null result becomes a
            // Java null.
            return JNIEnv.ToLocalJniHandle (__this.Normalize (sourceImage, quad));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='normalize' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='com.dynamsoft.core.Quadrilateral']]"
        [Register ("normalize", "(Landroid/graphics/Bitmap;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", "GetNormalize_Landroid_graphics_Bitmap_Lcom_dynamsoft_core_Quadrilateral_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.NormalizedImageResult? Normalize (global::Android.Graphics.Bitmap sourceImage, global::Com.Dynamsoft.Core.Quadrilateral quad)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Both arguments map null to a Java null; the quad is sent in the second slot,
                // matching the order in the JNI signature.
                __args [0] = new JniArgumentValue (sourceImage == null ? IntPtr.Zero : sourceImage.Handle);
                __args [1] = new JniArgumentValue (quad == null ? IntPtr.Zero : quad.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("normalize.(Landroid/graphics/Bitmap;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", this, __args);
                // Wraps the returned Java result object and takes over its local reference; a null
                // Java result becomes C# null, hence the nullable return type.
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Ddn.NormalizedImageResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                    // Both argument wrappers are kept alive until the call has returned, because
                    // the Java side reads through their handles during normalization.
                    GC.KeepAlive (sourceImage);
                    GC.KeepAlive (quad);
            }
        }

        /// <summary>
        /// Cached delegate for the ImageData-plus-Quadrilateral overload of normalize.
        /// </summary>
        static Delegate cb_normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_;
#pragma warning disable 0169
        static Delegate GetNormalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_Handler ()
        {
            if (cb_normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_ == null)
                cb_normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_);
            return cb_normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_;
        }

        /// <summary>
        /// Java-to-managed entry for normalize(ImageData, Quadrilateral), with the same handling as
        /// the Bitmap variant.
        /// </summary>
        static IntPtr n_Normalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceImage, IntPtr native_quad)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sourceImage = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ImageData> (native_sourceImage, JniHandleOwnership.DoNotTransfer);
            var quad = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.Quadrilateral> (native_quad, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Normalize (sourceImage, quad));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='normalize' and count(parameter)=2 and parameter[1][@type='com.dynamsoft.core.ImageData'] and parameter[2][@type='com.dynamsoft.core.Quadrilateral']]"
        [Register ("normalize", "(Lcom/dynamsoft/core/ImageData;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", "GetNormalize_Lcom_dynamsoft_core_ImageData_Lcom_dynamsoft_core_Quadrilateral_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.NormalizedImageResult? Normalize (global::Com.Dynamsoft.Core.ImageData sourceImage, global::Com.Dynamsoft.Core.Quadrilateral quad)
        {
            // Same marshalling as the Bitmap overload, with an ImageData handle in the first
            // argument slot; the result may be null.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (sourceImage == null ? IntPtr.Zero : sourceImage.Handle);
                __args [1] = new JniArgumentValue (quad == null ? IntPtr.Zero : quad.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("normalize.(Lcom/dynamsoft/core/ImageData;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Ddn.NormalizedImageResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                    GC.KeepAlive (sourceImage);
                    GC.KeepAlive (quad);
            }
        }

        /// <summary>
        /// Cached delegate for the file-path-plus-Quadrilateral overload of normalize.
        /// </summary>
        static Delegate cb_normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_;
#pragma warning disable 0169
        static Delegate GetNormalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_Handler ()
        {
            if (cb_normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_ == null)
                cb_normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_);
            return cb_normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_;
        }

        /// <summary>
        /// Java-to-managed entry for normalize(String, Quadrilateral): the path becomes a managed
        /// string and the quad a wrapped object before dispatch.
        /// </summary>
        static IntPtr n_Normalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceFilePath, IntPtr native_quad)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var sourceFilePath = JNIEnv.GetString (native_sourceFilePath, JniHandleOwnership.DoNotTransfer);
            var quad = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.Quadrilateral> (native_quad, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Normalize (sourceFilePath, quad));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='normalize' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dynamsoft.core.Quadrilateral']]"
        [Register ("normalize", "(Ljava/lang/String;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", "GetNormalize_Ljava_lang_String_Lcom_dynamsoft_core_Quadrilateral_Handler")]
        public virtual unsafe global::Com.Dynamsoft.Ddn.NormalizedImageResult? Normalize (string sourceFilePath, global::Com.Dynamsoft.Core.Quadrilateral quad)
        {
            // Mixed cleanup: the path is a temporary Java string that must be deleted, while the
            // quad is an existing wrapper that only needs to stay alive, so the finally block does
            // one of each.
            IntPtr native_sourceFilePath = JNIEnv.NewString (sourceFilePath);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_sourceFilePath);
                __args [1] = new JniArgumentValue (quad == null ? IntPtr.Zero : quad.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("normalize.(Ljava/lang/String;Lcom/dynamsoft/core/Quadrilateral;)Lcom/dynamsoft/ddn/NormalizedImageResult;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Ddn.NormalizedImageResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_sourceFilePath);
                    GC.KeepAlive (quad);
            }
        }

        /// <summary>
        /// Cached delegate for outputRuntimeSettings, which maps a settings name to a string
        /// result.
        /// </summary>
        static Delegate cb_outputRuntimeSettings_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOutputRuntimeSettings_Ljava_lang_String_Handler ()
        {
            if (cb_outputRuntimeSettings_Ljava_lang_String_ == null)
                cb_outputRuntimeSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OutputRuntimeSettings_Ljava_lang_String_);
            return cb_outputRuntimeSettings_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for outputRuntimeSettings; the managed string result is turned
        /// back into a new Java string for the caller.
        /// </summary>
        static IntPtr n_OutputRuntimeSettings_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settingsName)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
            // NewString creates a local reference that is handed back as the return value, so it
            // is not deleted here.
            return JNIEnv.NewString (__this.OutputRuntimeSettings (settingsName));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='outputRuntimeSettings' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("outputRuntimeSettings", "(Ljava/lang/String;)Ljava/lang/String;", "GetOutputRuntimeSettings_Ljava_lang_String_Handler")]
        public virtual unsafe string OutputRuntimeSettings (string settingsName)
        {
            // Calls Java outputRuntimeSettings with the given name and returns the Java string as
            // managed text.
            IntPtr native_settingsName = JNIEnv.NewString (settingsName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_settingsName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("outputRuntimeSettings.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
                // The returned Java string is converted and its local reference freed in one step;
                // a null Java string gives null.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_settingsName);
            }
        }

        /// <summary>
        /// Cached delegate for outputRuntimeSettingsToFile, which takes two string arguments and
        /// returns nothing.
        /// </summary>
        static Delegate cb_outputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOutputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_outputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_outputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OutputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_);
            return cb_outputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed entry for outputRuntimeSettingsToFile; both strings are converted
        /// without taking ownership and passed in the same order they arrived.
        /// </summary>
        static void n_OutputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filePath, IntPtr native_settingsName)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var filePath = JNIEnv.GetString (native_filePath, JniHandleOwnership.DoNotTransfer);
            var settingsName = JNIEnv.GetString (native_settingsName, JniHandleOwnership.DoNotTransfer);
            __this.OutputRuntimeSettingsToFile (filePath, settingsName);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='outputRuntimeSettingsToFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("outputRuntimeSettingsToFile", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOutputRuntimeSettingsToFile_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void OutputRuntimeSettingsToFile (string filePath, string settingsName)
        {
            // Argument order is file path then settings name, matching the JNI signature; swapping
            // them would still pass type checks but send the wrong values.
            IntPtr native_filePath = JNIEnv.NewString (filePath);
            IntPtr native_settingsName = JNIEnv.NewString (settingsName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_filePath);
                __args [1] = new JniArgumentValue (native_settingsName);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("outputRuntimeSettingsToFile.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                // Both temporary strings are deleted in the finally block, so neither leaks if the
                // Java call fails.
                JNIEnv.DeleteLocalRef (native_filePath);
                JNIEnv.DeleteLocalRef (native_settingsName);
            }
        }

        /// <summary>
        /// Cached delegate for setCameraEnhancer; its getter and callback carry Obsolete so that
        /// using them does not raise warnings inside this obsolete path.
        /// </summary>
        static Delegate cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_;
#pragma warning disable 0169
        /// <summary>
        /// Marked obsolete to match the public method it connects, so that referencing that method
        /// does not produce warnings here.
        /// </summary>
        [Obsolete]
        static Delegate GetSetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_Handler ()
        {
            if (cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ == null)
                cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_);
            return cb_setCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_;
        }

        /// <summary>
        /// Java-to-managed entry for setCameraEnhancer; it wraps the camera object and forwards it
        /// to the managed override.
        /// </summary>
        [Obsolete]
        static void n_SetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dce)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var dce = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (native_dce, JniHandleOwnership.DoNotTransfer);
            __this.SetCameraEnhancer (dce);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='setCameraEnhancer' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.CameraEnhancer']]"
        [Obsolete ("deprecated")]
        [Register ("setCameraEnhancer", "(Lcom/dynamsoft/dce/CameraEnhancer;)V", "GetSetCameraEnhancer_Lcom_dynamsoft_dce_CameraEnhancer_Handler")]
        public virtual unsafe void SetCameraEnhancer (global::Com.Dynamsoft.Dce.CameraEnhancer dce)
        {
            // Passes the camera wrapper's handle, or a Java null, to Java and keeps the wrapper
            // alive until the call returns.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (dce == null ? IntPtr.Zero : dce.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setCameraEnhancer.(Lcom/dynamsoft/dce/CameraEnhancer;)V", this, __args);
            } finally {
                    GC.KeepAlive (dce);
            }
        }

        /// <summary>
        /// Cached delegate for setDetectResultListener.
        /// </summary>
        static Delegate cb_setDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_;
#pragma warning disable 0169
        static Delegate GetSetDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_Handler ()
        {
            if (cb_setDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_ == null)
                cb_setDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_);
            return cb_setDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_;
        }

        /// <summary>
        /// Java-to-managed entry for setDetectResultListener; the Java listener is wrapped as the
        /// managed interface before dispatch.
        /// </summary>
        static void n_SetDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapping as the interface type lets a Java-implemented listener reach managed code
            // through an interface wrapper.
            var listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Ddn.IDetectResultListener> (native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetDetectResultListener (listener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='setDetectResultListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.ddn.DetectResultListener']]"
        [Register ("setDetectResultListener", "(Lcom/dynamsoft/ddn/DetectResultListener;)V", "GetSetDetectResultListener_Lcom_dynamsoft_ddn_DetectResultListener_Handler")]
        public virtual unsafe void SetDetectResultListener (global::Com.Dynamsoft.Ddn.IDetectResultListener listener)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The listener is cast to Java.Lang.Object to read its handle; this requires any
                // managed implementation to derive from Java.Lang.Object, or the cast throws at
                // run time.
                __args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDetectResultListener.(Lcom/dynamsoft/ddn/DetectResultListener;)V", this, __args);
            } finally {
                    GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Event form of the listener setter. The DetectResult event installs its implementor
        /// through SetDetectResultListener, so a direct call to that setter replaces the same
        /// listener that the event manages.
        /// </summary>
        public event EventHandler<global::Com.Dynamsoft.Ddn.DetectResultEventArgs> DetectResult {
            // On add, EventHelper reuses the implementor held by the weak reference or creates one
            // with the factory below, passes it to SetDetectResultListener, and then appends the
            // handler to it.
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dynamsoft.Ddn.IDetectResultListener, global::Com.Dynamsoft.Ddn.IDetectResultListenerImplementor>(
                        ref weak_implementor_SetDetectResultListener,
                        __CreateIDetectResultListenerImplementor,
                        SetDetectResultListener,
                        __h => __h.Handler += value);
            }
            // On remove, the handler is detached, and once the implementor reports that it has no
            // handlers left, the Java listener is cleared by passing null to the setter.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dynamsoft.Ddn.IDetectResultListener, global::Com.Dynamsoft.Ddn.IDetectResultListenerImplementor>(
                        ref weak_implementor_SetDetectResultListener,
                        global::Com.Dynamsoft.Ddn.IDetectResultListenerImplementor.__IsEmpty,
                            __v => SetDetectResultListener (null),
                            __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Factory that EventHelper calls when no live implementor exists; it passes this object as
        /// the sender for raised events.
        /// </summary>
        private global::Com.Dynamsoft.Ddn.IDetectResultListenerImplementor __CreateIDetectResultListenerImplementor ()
        {
            return new global::Com.Dynamsoft.Ddn.IDetectResultListenerImplementor (this);
        }

        /// <summary>
        /// Cached delegate for setImageSource.
        /// </summary>
        static Delegate cb_setImageSource_Lcom_dynamsoft_core_ImageSource_;
#pragma warning disable 0169
        static Delegate GetSetImageSource_Lcom_dynamsoft_core_ImageSource_Handler ()
        {
            if (cb_setImageSource_Lcom_dynamsoft_core_ImageSource_ == null)
                cb_setImageSource_Lcom_dynamsoft_core_ImageSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImageSource_Lcom_dynamsoft_core_ImageSource_);
            return cb_setImageSource_Lcom_dynamsoft_core_ImageSource_;
        }

        static void n_SetImageSource_Lcom_dynamsoft_core_ImageSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageSource)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The image source is wrapped as the interface type, so a Java implementation can be
            // passed to managed code.
            var imageSource = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.IImageSource> (native_imageSource, JniHandleOwnership.DoNotTransfer);
            __this.SetImageSource (imageSource);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='setImageSource' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.core.ImageSource']]"
        [Register ("setImageSource", "(Lcom/dynamsoft/core/ImageSource;)V", "GetSetImageSource_Lcom_dynamsoft_core_ImageSource_Handler")]
        public virtual unsafe void SetImageSource (global::Com.Dynamsoft.Core.IImageSource imageSource)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // As with the listener, the interface value is cast to Java.Lang.Object to get its
                // JNI handle, so a managed implementation must also derive from that type.
                __args [0] = new JniArgumentValue (imageSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) imageSource).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setImageSource.(Lcom/dynamsoft/core/ImageSource;)V", this, __args);
            } finally {
                    GC.KeepAlive (imageSource);
            }
        }

        /// <summary>
        /// Cached delegate for startDetecting, which takes and returns nothing.
        /// </summary>
        static Delegate cb_startDetecting;
#pragma warning disable 0169
        static Delegate GetStartDetectingHandler ()
        {
            if (cb_startDetecting == null)
                cb_startDetecting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartDetecting);
            return cb_startDetecting;
        }

        /// <summary>
        /// Java-to-managed entry for startDetecting; it only resolves the managed peer and calls
        /// the virtual method.
        /// </summary>
        static void n_StartDetecting (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StartDetecting ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='startDetecting' and count(parameter)=0]"
        [Register ("startDetecting", "()V", "GetStartDetectingHandler")]
        public virtual unsafe void StartDetecting ()
        {
            // With no arguments, no argument block is allocated and null is passed; any failure
            // surfaces as the exception raised by the Java call.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("startDetecting.()V", this, null);
        }

        /// <summary>
        /// Cached delegate for stopDetecting, which has the same shape as startDetecting.
        /// </summary>
        static Delegate cb_stopDetecting;
#pragma warning disable 0169
        static Delegate GetStopDetectingHandler ()
        {
            if (cb_stopDetecting == null)
                cb_stopDetecting = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopDetecting);
            return cb_stopDetecting;
        }

        static void n_StopDetecting (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<DocumentNormalizer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopDetecting ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DocumentNormalizer']/method[@name='stopDetecting' and count(parameter)=0]"
        [Register ("stopDetecting", "()V", "GetStopDetectingHandler")]
        public virtual unsafe void StopDetecting ()
        {
            // Stops detection with a no-argument void call; the managed wrapper keeps no state of
            // its own, so whatever state starting and stopping change lives on the Java object.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("stopDetecting.()V", this, null);
        }

    }
}
