/*
 * Bridges a Java listener interface whose one callback receives an int, an ImageData and an array
 * of DetectedQuadResult, in both directions. IDetectResultListenerInvoker wraps a Java object that
 * implements the interface so C# can call it. It keeps a global reference to the object's class
 * and looks up the method ID on first use. When Java calls a managed implementation,
 * n_DetectResultCallback finds the managed peer, converts the arguments, calls
 * DetectResultCallback and copies the array back. IDetectResultListenerImplementor adapts the
 * interface to a C# EventHandler, packing the three arguments into DetectResultEventArgs with the
 * sender given at construction.
 */
using Android.Runtime;
using Java.Lang;
using Java.Interop;
using Com.Dynamsoft.Core;
using System;
using Com.Dynamsoft.Ddn;

namespace Com.Dynamsoft.Ddn
{
    /// <summary>
    /// The third Register argument names the invoker type. The runtime builds that type when it
    /// must wrap a Java object seen only as this interface.
    /// </summary>
    [global::Android.Runtime.Register("com/dynamsoft/ddn/DetectResultListener", "", "Com.Dynamsoft.Ddn.IDetectResultListenerInvoker")]
    public interface IDetectResultListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature is int, ImageData and an array of DetectedQuadResult, returning void. The
        /// handler is looked up on the invoker type in the Droid_Normalizer assembly.
        /// </summary>
        [global::Android.Runtime.Register("detectResultCallback", "(ILcom/dynamsoft/core/ImageData;[Lcom/dynamsoft/ddn/DetectedQuadResult;)V", "GetDetectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_Handler:Com.Dynamsoft.Ddn.IDetectResultListenerInvoker, Droid_Normalizer")]
        void DetectResultCallback(int p0, ImageData p1, DetectedQuadResult[] p2);
    }

    [global::Android.Runtime.Register("com/dynamsoft/ddn/DetectResultListener", DoNotGenerateAcw = true)]
    internal class IDetectResultListenerInvoker : Java.Lang.Object, IDetectResultListener
    {
        /// <summary>
        /// A global reference to the runtime class of the wrapped Java object. It is used for
        /// method-ID lookup and as ThresholdClass, and Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Handle of the interface's Java class itself. Validate checks against it.
        /// </summary>
        static IntPtr java_class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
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
                return this.class_ref;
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

        public static IDetectResultListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDetectResultListener>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor. It throws InvalidCastException, naming the object's
        /// actual Java class, when the handle does not implement the interface, so no wrapper is
        /// built around a wrong object.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.dynamsoft.ddn.DetectResultListener'.");
            return handle;
        }

        /// <summary>
        /// Deletes the class reference, then zeroes it. A second Dispose therefore skips the delete
        /// instead of freeing the same global reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// GetObjectClass returns a local reference, which is valid only within the current JNI
        /// frame. It is promoted to a global reference for the object's lifetime, and the local one
        /// is deleted.
        /// </summary>
        public IDetectResultListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Lazily built delegate for the Java-to-managed callback, shared by all invoker instances.
        /// </summary>
        static Delegate? cb_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_;
#pragma warning disable 0169
        static Delegate GetDetectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_Handler()
        {
            if (cb_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_ == null)
                cb_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPILL_V)n_DetectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_);
            return cb_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_;
        }

        /// <summary>
        /// Java-to-managed entry point. The Java array is copied into a new managed array, and the
        /// handler may change its elements. CopyArray then writes those elements back into the Java
        /// array, so the Java caller sees the changes.
        /// </summary>
        static void n_DetectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Dynamsoft.Ddn.IDetectResultListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p1 = global::Java.Lang.Object.GetObject<Com.Dynamsoft.Core.ImageData>(native_p1, JniHandleOwnership.DoNotTransfer);
            var p2 = (Com.Dynamsoft.Ddn.DetectedQuadResult[]?)JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(Com.Dynamsoft.Ddn.DetectedQuadResult));
            __this.DetectResultCallback(p0, p1, p2!);
            if (p2 != null)
                JNIEnv.CopyArray(p2, native_p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for detectResultCallback, cached per instance on the first call and looked up
        /// on this object's own class.
        /// </summary>
        IntPtr id_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_;
        /// <summary>
        /// Managed-to-Java call. p2 is copied into a new Java array, and the three arguments are
        /// placed on the stack in the Java parameter order. A null ImageData is sent as a zero
        /// handle.
        /// </summary>
        public unsafe void DetectResultCallback(int p0, ImageData p1, DetectedQuadResult[] p2)
        {
            if (id_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_ == IntPtr.Zero)
                id_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_ = JNIEnv.GetMethodID(class_ref, "detectResultCallback", "(ILcom/dynamsoft/core/ImageData;[Lcom/dynamsoft/ddn/DetectedQuadResult;)V");
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1 == null ? IntPtr.Zero : p1.Handle);
            __args[2] = new JValue(native_p2);
            JNIEnv.CallVoidMethod(Handle, id_detectResultCallback_ILcom_dynamsoft_core_ImageData_arrayLcom_dynamsoft_ddn_DetectedQuadResult_, __args);
            // After the call, any changes Java made to the array elements are copied back into p2,
            // and the local array reference is freed.
            if (p2 != null)
            {
                JNIEnv.CopyArray(native_p2, p2);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dynamsoft/ddn/DetectResultListener", typeof(IDetectResultListenerInvoker));
    }


    /// <summary>
    /// Carries the three callback arguments unchanged. P0, P1 and P2 are read-only.
    /// </summary>
    public class DetectResultEventArgs : EventArgs
    {

        public DetectResultEventArgs(int p0, ImageData p1, DetectedQuadResult[] p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        int p0;
        public int P0
        {
            get
            {
                return this.p0;
            }
        }

        ImageData p1;
        public ImageData P1
        {
            get
            {
                return this.p1;
            }
        }

        DetectedQuadResult[] p2;
        public DetectedQuadResult[] P2
        {
            get
            {
                return this.p2;
            }
        }
    }

    /// <summary>
    /// Registered under a separate Java class name. Java calls reach this managed object through
    /// that class, which in turn raises Handler.
    /// </summary>
    [global::Android.Runtime.Register("mono/com/dynamsoft/ddn/DetectResultListenerImplementor")]
    internal sealed class IDetectResultListenerImplementor : Java.Lang.Object, IDetectResultListener
    {
        /// <summary>
        /// Passed as the sender argument each time Handler is raised.
        /// </summary>
        private object sender;

        /// <summary>
        /// A multicast handler. When it is null, callbacks are dropped silently.
        /// </summary>
        public EventHandler<DetectResultEventArgs>? Handler;

        /// <summary>
        /// The Java instance is created in the base-constructor call, and FinishCreateInstance
        /// completes it before the sender is stored.
        /// </summary>
        public IDetectResultListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/dynamsoft/ddn/DetectResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        public void DetectResultCallback(int p0, ImageData p1, DetectedQuadResult[] p2)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot turn the call into a null dereference.
            var __h = Handler;
            if (__h != null)
                __h.Invoke(sender, new DetectResultEventArgs(p0, p1, p2));
        }

        /// <summary>
        /// Returns true when no handler remains subscribed.
        /// </summary>
        internal static bool __IsEmpty(IDetectResultListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
