/*
 * Gives C# access to the Java enum of drawing item states: lookup by name, by integer and as a
 * full list, plus three constants read from Java static fields. All of them share one static peer
 * table, and every returned handle goes to GetObject, which takes over the local reference.
 * DisDefault and Default read two separately named Java fields, DIS_DEFAULT and DEFAULT, and
 * nothing in the C# code makes them one value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumDrawingItemState", DoNotGenerateAcw=true)]
	public sealed class EnumDrawingItemState : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI class name must equal the Java enum's name, because every member id below is
		/// resolved through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumDrawingItemState", typeof (EnumDrawingItemState));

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
		/// Used by the runtime to wrap an existing Java constant; instances are never built from
		/// C#.
		/// </summary>
		internal EnumDrawingItemState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumDrawingItemState;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemState ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumDrawingItemState;";
			// The name must become a Java string before the call and be released afterwards, hence
			// the try/finally around the call.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A name that is not exactly a constant name, such as "dis_default" in lower case,
				// makes Java's valueOf throw, and the exception surfaces from this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs on both success and failure, so the string's local reference is never left
				// behind.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumDrawingItemState;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemState[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumDrawingItemState;";
			// There are no arguments, so null is passed instead of an argument buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Each element of the returned array is wrapped as EnumDrawingItemState; Java lists
			// the constants in declaration order.
			return (global::Com.Dynamsoft.Dce.EnumDrawingItemState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dce.EnumDrawingItemState));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/field[@name='DIS_DEFAULT']"
		[Register ("DIS_DEFAULT")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemState DisDefault {
			get {
				const string __id = "DIS_DEFAULT.Lcom/dynamsoft/dce/EnumDrawingItemState;";
				// Each read is a fresh JNI static field fetch rather than a cached C# value.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumDrawingItemState;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemState FromValue (int value)
		{
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumDrawingItemState;";
			// Stack buffer holding the single int argument for the Java call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef hands the returned reference to the wrapper, so no separate delete
			// is needed here, unlike the string in ValueOf.
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/field[@name='DEFAULT']"
		[Register ("DEFAULT")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemState Default {
			get {
				const string __id = "DEFAULT.Lcom/dynamsoft/dce/EnumDrawingItemState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemState']/field[@name='DIS_SELECTED']"
		[Register ("DIS_SELECTED")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemState DisSelected {
			get {
				const string __id = "DIS_SELECTED.Lcom/dynamsoft/dce/EnumDrawingItemState;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Internal class handle, the same one ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
