/*
 * Wraps the Java class com/dynamsoft/ddn/DetectedQuadResult so a result object produced in Java
 * can be held in .NET. A single static peer-members object supplies the JNI class handle and the
 * type the threshold members return. The protected constructor attaches an existing Java
 * reference, and no public constructor exists, so .NET code cannot create one itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Ddn
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.ddn']/class[@name='DetectedQuadResult']"
    [global::Android.Runtime.Register("com/dynamsoft/ddn/DetectedQuadResult", DoNotGenerateAcw = true)]
    public class DetectedQuadResult : Java.Lang.Object
    {
        /// <summary>
        /// Looked up by JNI name, which must match the Java class for the handle properties to
        /// resolve.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dynamsoft/ddn/DetectedQuadResult", typeof (DetectedQuadResult));

        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// These attributes hide this plumbing from the debugger view and from ordinary code
        /// completion.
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
        /// transfer decides whether this wrapper takes ownership of javaReference.
        /// </summary>
        protected DetectedQuadResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
