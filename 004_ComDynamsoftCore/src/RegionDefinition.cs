/*
 * Wraps the Java class com/dynamsoft/core/RegionDefinition, which holds five int fields. Each
 * property reads or writes its Java field through JNI on every access, so no value is cached on
 * the managed side. The constructors create the Java object in three steps that must stay in
 * order: start the instance, attach its handle to this wrapper, then run the Java constructor. One
 * static member table serves every instance for field access, object creation and the class
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']"
	[global::Android.Runtime.RegisterAttribute ("com/dynamsoft/core/RegionDefinition", DoNotGenerateAcw=true)]
	public class RegionDefinition : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/field[@name='regionBottom']"
		[global::Android.Runtime.Register ("regionBottom")]
		public int RegionBottom {
			// The ".I" suffix gives the JNI type signature for int. A mismatch with the Java
			// field's type makes the lookup fail at runtime.
			get { return _members.InstanceFields.GetInt32Value ("regionBottom.I", this); }
			set { _members.InstanceFields.SetValue ("regionBottom.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/field[@name='regionLeft']"
		[global::Android.Runtime.Register ("regionLeft")]
		public int RegionLeft {
			get { return _members.InstanceFields.GetInt32Value ("regionLeft.I", this); }
			set { _members.InstanceFields.SetValue ("regionLeft.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/field[@name='regionMeasuredByPercentage']"
		[global::Android.Runtime.Register ("regionMeasuredByPercentage")]
		public int RegionMeasuredByPercentage {
			// This is an int, not a bool. Any value passes through unchanged, and the wrapper does
			// no range check.
			get { return _members.InstanceFields.GetInt32Value ("regionMeasuredByPercentage.I", this); }
			set { _members.InstanceFields.SetValue ("regionMeasuredByPercentage.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/field[@name='regionRight']"
		[global::Android.Runtime.Register ("regionRight")]
		public int RegionRight {
			get { return _members.InstanceFields.GetInt32Value ("regionRight.I", this); }
			set { _members.InstanceFields.SetValue ("regionRight.I", this, value); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/field[@name='regionTop']"
		[global::Android.Runtime.Register ("regionTop")]
		public int RegionTop {
			get { return _members.InstanceFields.GetInt32Value ("regionTop.I", this); }
			set { _members.InstanceFields.SetValue ("regionTop.I", this, value); }
		}

		/// <summary>
		/// Links the Java class name to this managed type. All field access, constructor calls and
		/// class handle lookups in this class go through this shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/RegionDefinition", typeof (RegionDefinition));

		/// <summary>
		/// The new modifier hides the base member, so code in this class gets the RegionDefinition
		/// class handle rather than the base class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's table makes members inherited from Java.Lang.Object resolve
			// against RegionDefinition's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the same handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer argument decides whether this
		/// wrapper takes ownership of the handle.
		/// </summary>
		protected RegionDefinition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/constructor[@name='RegionDefinition' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RegionDefinition () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Takes over the local reference. This must come before FinishCreateInstance, which
			// runs the Java constructor on this wrapper's handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='RegionDefinition']/constructor[@name='RegionDefinition' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register (".ctor", "(IIIII)V", "")]
		public unsafe RegionDefinition (int regionLeft, int regionTop, int regionRight, int regionBottom, int byPercentage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The stack buffer lives only for this call. Slot order must match the "(IIIII)V"
			// signature: left, top, right, bottom, then byPercentage.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (regionLeft);
			__args [1] = new JniArgumentValue (regionTop);
			__args [2] = new JniArgumentValue (regionRight);
			__args [3] = new JniArgumentValue (regionBottom);
			__args [4] = new JniArgumentValue (byPercentage);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IIIII)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Receives the same argument buffer, so the Java constructor sees the five values in
			// the order they were packed.
			_members.InstanceMethods.FinishCreateInstance ("(IIIII)V", this, __args);
		}
	}
}
