/*
 * Wraps the Java enum of drawing item media types so C# code gets the Java constants as managed
 * objects. Every member goes through one static peer table: the constant properties read Java
 * static fields, while ValueOf, FromValue and Values call Java static methods. Each returned
 * handle goes to GetObject, which takes over the local reference. Nothing is cached on the C#
 * side, so each property read or method call crosses JNI again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumDrawingItemMediaType", DoNotGenerateAcw=true)]
	public sealed class EnumDrawingItemMediaType : global::Java.Lang.Enum {
		/// <summary>
		/// Resolves the Java enum class by its JNI name; the "name.signature" ids below are looked
		/// up through this table, so each one must match the Java member exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/EnumDrawingItemMediaType", typeof (EnumDrawingItemMediaType));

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
		/// Internal, so only the binding runtime wraps Java references; C# code gets instances from
		/// the static members instead.
		/// </summary>
		internal EnumDrawingItemMediaType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumDrawingItemMediaType;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType ValueOf (string? name)
		{
			// The key combines the method name and its JNI signature, which here takes a Java
			// String and returns this enum type.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
			// Creates a JNI local string reference from the managed name so it can be passed to
			// Java.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Runs Java's enum valueOf, which accepts only an exact constant name such as
				// "DIMT_TEXT" and throws for any other name.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the temporary string reference even when the call throws; without this,
				// repeated calls would pile up JNI local references.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/field[@name='DIMT_QUADRILATERAL']"
		[Register ("DIMT_QUADRILATERAL")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType DimtQuadrilateral {
			get {
				const string __id = "DIMT_QUADRILATERAL.Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
				// Reads the Java static field on every access; keep the result in a local when it
				// is used in a loop.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumDrawingItemMediaType;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType FromValue (int value)
		{
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
			// One-slot argument buffer on the stack, valid only for the duration of this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// The Java fromValue method decides which constant the integer maps to; C# does no
			// mapping of its own.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/field[@name='DIMT_RECTANGLE']"
		[Register ("DIMT_RECTANGLE")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType DimtRectangle {
			get {
				const string __id = "DIMT_RECTANGLE.Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/field[@name='DIMT_TEXT']"
		[Register ("DIMT_TEXT")]
		public static global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType DimtText {
			get {
				const string __id = "DIMT_TEXT.Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumDrawingItemMediaType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumDrawingItemMediaType;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
			// Passes null for the arguments because Java's values() takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the returned Java array into a managed array of wrappers, in Java's
			// declaration order.
			return (global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType));
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
