/*
 * Mirrors the PDF reading mode constants of a Java library class as C# integers, plus the JNI peer
 * members that bind this type to that Java class. All of those members share the static _members
 * table, which resolves the class handle and drives the no-argument constructor.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumPDFReadingMode", DoNotGenerateAcw=true)]
	public class EnumPDFReadingMode : global::Java.Lang.Object
	{
		/// <summary>
		/// Auto, Vector and Raster are 1, 2 and 4, each a single bit. Unlike the other mode
		/// classes, no value of 0 is defined here.
		/// </summary>
		[global::Android.Runtime.Register ("PDFRM_AUTO")]
		public const int PdfrmAuto = 1;

		[global::Android.Runtime.Register ("PDFRM_RASTER")]
		public const int PdfrmRaster = 4;

		/// <summary>
		/// int.MinValue, 0x80000000, is the only negative value and sets only the sign bit, so it
		/// overlaps none of the three modes.
		/// </summary>
		[global::Android.Runtime.Register ("PDFRM_REV")]
		public const int PdfrmRev = int.MinValue;

		[global::Android.Runtime.Register ("PDFRM_VECTOR")]
		public const int PdfrmVector = 2;

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the runtime with the member table for this Java class.
		/// </summary>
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


		protected EnumPDFReadingMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumPDFReadingMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set. Otherwise it allocates the Java object,
			// attaches the handle, and then runs the Java constructor, in that order.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumPDFReadingMode", typeof (EnumPDFReadingMode));
	}
}
