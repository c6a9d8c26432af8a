/*
 * Mirrors the Java frame quality class as three integer constants and allows creating an instance
 * through its no-argument Java constructor. The codes are consecutive: FqHigh is 0, FqLow is 1 and
 * FqUnknown is 2. They are not bit flags like the enhancer features, so combining them with OR
 * gives no meaningful value (FqLow | FqUnknown is 3), and each code is used on its own.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFrameQuality']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumFrameQuality", DoNotGenerateAcw=true)]
	public class EnumFrameQuality : global::Java.Lang.Object {
		/// <summary>
		/// Static peer table for the Java class, shared by the handle properties and the
		/// constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumFrameQuality", typeof (EnumFrameQuality));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFrameQuality']/field[@name='FQ_HIGH']"
		[Register ("FQ_HIGH")]
		public const int FqHigh = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFrameQuality']/field[@name='FQ_LOW']"
		[Register ("FQ_LOW")]
		public const int FqLow = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFrameQuality']/field[@name='FQ_UNKNOWN']"
		[Register ("FQ_UNKNOWN")]
		public const int FqUnknown = 2;

		protected EnumFrameQuality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFrameQuality']/constructor[@name='EnumFrameQuality' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumFrameQuality () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a peer handle is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new Java reference to this wrapper and takes ownership of it before
				// FinishCreateInstance completes the constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same class handle as ThresholdClass, internal to this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
