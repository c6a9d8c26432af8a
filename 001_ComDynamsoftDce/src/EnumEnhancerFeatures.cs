/*
 * Mirrors the Java class of enhancer feature flags as C# integer constants and lets code create an
 * instance through the Java no-argument constructor. Each individual feature is a single bit: 1,
 * 2, 4, 8, 16 or 32. EfAll is 63, the sum of all six, so features combine with bitwise OR and are
 * tested with AND. For example, EfFrameFilter | EfAutoZoom gives 1 + 16 = 17, and 17 & EfAutoZoom
 * gives 16. EfAll covers every flag only while it equals their OR.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumEnhancerFeatures", DoNotGenerateAcw=true)]
	public class EnumEnhancerFeatures : global::Java.Lang.Object {
		/// <summary>
		/// One static table for the Java class, used by the handle properties and for constructing
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumEnhancerFeatures", typeof (EnumEnhancerFeatures));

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

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_ALL']"
		[Register ("EF_ALL")]
		public const int EfAll = 63;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_AUTO_ZOOM']"
		[Register ("EF_AUTO_ZOOM")]
		public const int EfAutoZoom = 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_ENHANCED_FOCUS']"
		[Register ("EF_ENHANCED_FOCUS")]
		public const int EfEnhancedFocus = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_FAST_MODE']"
		[Register ("EF_FAST_MODE")]
		public const int EfFastMode = 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_FRAME_FILTER']"
		[Register ("EF_FRAME_FILTER")]
		public const int EfFrameFilter = 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_SENSOR_CONTROL']"
		[Register ("EF_SENSOR_CONTROL")]
		public const int EfSensorControl = 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/field[@name='EF_SMART_TORCH']"
		[Register ("EF_SMART_TORCH")]
		public const int EfSmartTorch = 32;

		protected EnumEnhancerFeatures (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumEnhancerFeatures']/constructor[@name='EnumEnhancerFeatures' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumEnhancerFeatures () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing handle means the Java object is already there, so construction stops
			// here instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Uses the Java "()V" constructor with the runtime type, so subclasses are created
				// as their own type.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// This wrapper takes ownership of the new reference before FinishCreateInstance
				// receives it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Internal access to the same class handle as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
