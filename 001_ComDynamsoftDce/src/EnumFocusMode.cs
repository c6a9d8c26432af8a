/*
 * Binds the Java focus mode enum. Constants are read from Java static fields, and ValueOf,
 * FromValue and Values call Java static methods, all through one static peer table. Results come
 * back as JNI local references, which GetObject turns into managed wrappers that own them. Besides
 * FmContinuousAuto and FmLocked, one constant is exposed as Defalut; its C# name and its Java
 * field id both use that exact spelling, because the field is found by name at run time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumFocusMode", DoNotGenerateAcw=true)]
	public sealed class EnumFocusMode : global::Java.Lang.Enum {
		/// <summary>
		/// Table for the Java enum class; every "name.signature" id below is resolved through it on
		/// first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumFocusMode", typeof (EnumFocusMode));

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

		/// <summary>
		/// Wraps a Java constant handed over by the runtime; there is no public way to create one.
		/// </summary>
		internal EnumFocusMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumFocusMode ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumFocusMode;";
			// Creates a local Java string for the name; the finally block below frees it whatever
			// the outcome.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java matches the name exactly against the constant names, such as "FM_LOCKED";
				// any other name makes this call throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumFocusMode[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumFocusMode;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Builds a managed array of wrappers from the Java array, in Java's declaration order.
			return (global::Com.Dynamsoft.Dce.EnumFocusMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dce.EnumFocusMode));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/field[@name='DEFALUT']"
		[Register ("DEFALUT")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode Defalut {
			get {
				// The id must keep the spelling "DEFALUT"; if it differs from the Java field's
				// name, the lookup fails at run time.
				const string __id = "DEFALUT.Lcom/dynamsoft/dce/EnumFocusMode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumFocusMode FromValue (int value)
		{
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumFocusMode;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// Java's fromValue decides which constant an int maps to, and what happens for an int
			// that matches no constant.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/field[@name='FM_CONTINUOUS_AUTO']"
		[Register ("FM_CONTINUOUS_AUTO")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode FmContinuousAuto {
			get {
				const string __id = "FM_CONTINUOUS_AUTO.Lcom/dynamsoft/dce/EnumFocusMode;";
				// Fetched from Java on each access, so every repeated read costs a JNI call.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumFocusMode']/field[@name='FM_LOCKED']"
		[Register ("FM_LOCKED")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode FmLocked {
			get {
				const string __id = "FM_LOCKED.Lcom/dynamsoft/dce/EnumFocusMode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Internal class handle for other bindings in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
