/*
 * Wraps a Java Quadrilateral, a four-point shape. Points reads and writes the Java array field
 * through JNI on each access. Three constructors (empty, four points, copy from another
 * quadrilateral) each create the Java object in two phases. BoundingRect and
 * IsPointInQuadrilateral are virtual calls into Java. Each pairs a cached handler getter with an
 * n_ method so that Java can reach a managed override. All members share the _members binding.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']"
	[global::Android.Runtime.Register ("com/dynamsoft/core/Quadrilateral", DoNotGenerateAcw=true)]
	public class Quadrilateral : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/field[@name='points']"
		[Register ("points")]
		public global::System.Collections.Generic.IList<global::Android.Graphics.Point> Points {
			get {
				// "[Landroid/graphics/Point;" is the JNI signature for an array of Point. The list
				// wrapper takes ownership of the returned local reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceFields.GetObjectValue ("points.[Landroid/graphics/Point;", this);
				return global::Android.Runtime.JavaArray<global::Android.Graphics.Point>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed list is turned into a new Java Point array held by a local
				// reference. The finally block releases it after the field stores the array,
				// including when SetValue throws.
				var __dest = global::Android.Runtime.JavaArray<global::Android.Graphics.Point>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("points.[Landroid/graphics/Point;", this, new JniObjectReference (__dest));
				} finally {
					JNIEnv.DeleteLocalRef (__dest);
				}
			}
		}

		/// <summary>
		/// Gives the Java class handle straight from the shared _members binding; unlike the
		/// invoker classes, this class holds no per-instance class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType come from _members, tying the wrapper to this Java
		/// class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected Quadrilateral (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/constructor[@name='Quadrilateral' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Quadrilateral () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already bound, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is attached before FinishCreateInstance runs the Java constructor,
				// and SetHandle takes over the local reference.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/constructor[@name='Quadrilateral' and count(parameter)=4 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='android.graphics.Point'] and parameter[3][@type='android.graphics.Point'] and parameter[4][@type='android.graphics.Point']]"
		[Register (".ctor", "(Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;)V", "")]
		public unsafe Quadrilateral (global::Android.Graphics.Point? point1, global::Android.Graphics.Point? point2, global::Android.Graphics.Point? point3, global::Android.Graphics.Point? point4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The four arguments go in the same order as the constructor signature, point1
				// through point4.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (point1);
				__args [1] = new JniArgumentValue (point2);
				__args [2] = new JniArgumentValue (point3);
				__args [3] = new JniArgumentValue (point4);
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;)V", GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;)V", this, __args);
			} finally {
				// __args holds only raw handles, so each point is kept reachable until the Java
				// constructor has finished.
				GC.KeepAlive (point1);
				GC.KeepAlive (point2);
				GC.KeepAlive (point3);
				GC.KeepAlive (point4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/constructor[@name='Quadrilateral' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.core.Quadrilateral']]"
		[Register (".ctor", "(Lcom/dynamsoft/core/Quadrilateral;)V", "")]
		public unsafe Quadrilateral (global::Com.Dynamsoft.Core.Quadrilateral? quad) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The other quadrilateral goes to Java as the single argument; what Java does with
				// it is decided on the Java side.
				__args [0] = new JniArgumentValue (quad);
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Lcom/dynamsoft/core/Quadrilateral;)V", GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dynamsoft/core/Quadrilateral;)V", this, __args);
			} finally {
				// Keeps quad reachable until the Java constructor has returned, because only its
				// handle was passed.
				GC.KeepAlive (quad);
			}
		}

		static Delegate cb_getBoundingRect;
		static Delegate GetGetBoundingRectHandler ()
		{
			// Builds the delegate for Java-to-managed getBoundingRect calls once and caches it for
			// later lookups.
			if (cb_getBoundingRect == null)
				cb_getBoundingRect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundingRect);
			return cb_getBoundingRect;
		}

		/// <summary>
		/// Java calls this on a managed peer. It reads the possibly overridden BoundingRect and
		/// returns a new local reference that Java owns.
		/// </summary>
		static IntPtr n_GetBoundingRect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Core.Quadrilateral __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.Quadrilateral> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BoundingRect);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/method[@name='getBoundingRect' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Rect BoundingRect {
			[Register ("getBoundingRect", "()Landroid/graphics/Rect;", "GetGetBoundingRectHandler")]
			get {
				// The key joins the method name and its signature, which has no parameters and
				// returns a Rect.
				const string __id = "getBoundingRect.()Landroid/graphics/Rect;";
				try {
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The Rect wrapper owns the returned local reference through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isPointInQuadrilateral_Landroid_graphics_Point_;
		static Delegate GetIsPointInQuadrilateral_Landroid_graphics_Point_Handler ()
		{
			// The delegate shape is environment, this, point reference, and a bool return. It is
			// built on first request and then reused.
			if (cb_isPointInQuadrilateral_Landroid_graphics_Point_ == null)
				cb_isPointInQuadrilateral_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsPointInQuadrilateral_Landroid_graphics_Point_);
			return cb_isPointInQuadrilateral_Landroid_graphics_Point_;
		}

		/// <summary>
		/// Both references are borrowed from Java, hence DoNotTransfer. point becomes null when
		/// Java passes null.
		/// </summary>
		static bool n_IsPointInQuadrilateral_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			global::Com.Dynamsoft.Core.Quadrilateral __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.Quadrilateral> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Point? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_point, JniHandleOwnership.DoNotTransfer);
			return __this.IsPointInQuadrilateral (point);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='Quadrilateral']/method[@name='isPointInQuadrilateral' and count(parameter)=1 and parameter[1][@type='android.graphics.Point']]"
		[Register ("isPointInQuadrilateral", "(Landroid/graphics/Point;)Z", "GetIsPointInQuadrilateral_Landroid_graphics_Point_Handler")]
		public virtual unsafe bool IsPointInQuadrilateral (global::Android.Graphics.Point? point)
		{
			const string __id = "isPointInQuadrilateral.(Landroid/graphics/Point;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (point);
				// A boolean returns by value, so no reference ownership needs handling. The
				// finally block keeps point alive across the call.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (point);
			}
		}

		/// <summary>
		/// The single binding that every field access and method call in this class goes through.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/Quadrilateral", typeof (Quadrilateral));
	}
}
