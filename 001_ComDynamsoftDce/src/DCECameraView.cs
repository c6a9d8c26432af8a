/*
 * Wraps a Java Android camera view so C# code can create it, read and set its visibility flags,
 * get its visible video region and drawing layers, and configure its torch button and viewfinder.
 * Every public member forwards its call over JNI to the Java object. A static peer-member table
 * resolves the Java class and caches method IDs, keyed by the "name.signature" strings that each
 * wrapper passes in. Calls also run the other way: static n_ callbacks, handed to the runtime
 * through cached delegates named in each Register attribute, let Java calls reach managed
 * overrides. A constructor must bind the Java handle before any other member is used.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// The Register attribute maps this type to the Java class it names. DoNotGenerateAcw tells the
	/// build not to produce a Java callable wrapper for this type itself, because the Java class it
	/// names comes from the library.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/DCECameraView", DoNotGenerateAcw=true)]
	public class DCECameraView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// Raw JNI class handle read from the shared peer-member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the peer-member table so that base-class helpers resolve Java methods against
		/// this class rather than against FrameLayout.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI handle to the runtime as the threshold class used when
		/// resolving calls made through the base members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass: the managed type that corresponds to that Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this peer takes over the reference or only borrows it.
		/// </summary>
		protected DCECameraView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every member below. The method ID for each id string is looked up through this
		/// table and cached there.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dynamsoft/dce/DCECameraView", typeof (DCECameraView));

		//
		// Summary:
		//     Constructor of the DCECameraView.
		//
		//
		// Parameters:
		//
		//   context:
		//     The activity context.
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a nonzero handle here means a Java
			// instance is already bound to this peer and no new one should be created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// The argument buffer is stack-allocated and valid only during this constructor,
				// so the whole creation sequence stays inside the try.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// Passing GetType() rather than the declared type lets a managed subclass be
				// created as its own Java type, so Java can reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The local reference returned by creation is handed to this peer, which takes
				// ownership of it. This must happen before FinishCreateInstance so that the Java
				// constructor runs against a bound peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the signature, using the same argument
				// buffer.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context, and with it its Java reference, alive until the raw
				// handle copied into the buffer is no longer needed.
				global::System.GC.KeepAlive (context);
			}
		}

		//
		// Summary:
		//     Constructor of the DCECameraView.
		//
		//
		// Parameters:
		//
		//   context:
		//     The activity context.
		//
		//   attrs:
		//     The attribute set of the java class.
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same guard and creation sequence as the one-argument constructor, with the
			// attribute set added as a second JNI argument.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// The attribute set is an interface, so it is cast to Java.Lang.Object to reach
				// its handle. A null set becomes a zero handle.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both object arguments are kept alive. The integer arguments in the longer
				// overloads need no such guard.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		//
		// Summary:
		//     Constructor of the DCECameraView.
		//
		//
		// Parameters:
		//
		//   context:
		//     The activity context.
		//
		//   attrs:
		//     The attribute set of the java class.
		//
		//   defStyleAttr:
		//     The attr style.
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Adds the default style attribute as a plain int argument to the two-object sequence
			// above.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		//
		// Summary:
		//     Constructor of the DCECameraView.
		//
		//
		// Parameters:
		//
		//   context:
		//     The activity context.
		//
		//   attrs:
		//     The attribute set of the java class.
		//
		//   defStyleAttr:
		//     The attr style.
		//
		//   defStyleRes:
		//     The defined resource.
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// In this four-argument form the style resource id follows defStyleAttr. The order of
			// the buffer slots must match the JNI signature string exactly.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				__args [3] = new JniArgumentValue (defStyleRes);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;II)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}


		/// <summary>
		/// Returns the delegate the runtime binds to the Java getter when a managed subclass
		/// overrides OverlayVisible. The delegate is built on the first request and cached in
		/// cb_getOverlayVisible.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetOverlayVisibleHandler ()
		{
			// JNINativeWrapper wraps the callback so that a managed exception is handled at the
			// JNI boundary rather than escaping into Java unmarshalled.
			if (cb_getOverlayVisible == null)
				cb_getOverlayVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetOverlayVisible);
			return cb_getOverlayVisible;
		}

		/// <summary>
		/// Entry point when Java calls getOverlayVisible on an instance. It finds the managed peer
		/// and reads the C# property, so any managed override supplies the answer.
		/// </summary>
		[global::System.Obsolete]
		static bool n_GetOverlayVisible (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller; the lookup
			// only borrows it.
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayVisible;
		}
		/// <summary>
		/// Cache for the delegate above. It is static, so one delegate serves every instance.
		/// </summary>
		static Delegate cb_getOverlayVisible;

		/// <summary>
		/// Setter counterpart of the handler above, for Java calls to setOverlayVisible with one
		/// boolean.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetOverlayVisible_ZHandler ()
		{
			if (cb_setOverlayVisible_Z == null)
				cb_setOverlayVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOverlayVisible_Z);
			return cb_setOverlayVisible_Z;
		}

		[global::System.Obsolete]
		static void n_SetOverlayVisible_Z (IntPtr jnienv, IntPtr native__this, bool isOverlayVisible)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning the property runs the managed setter. In a class with no override, that
			// setter calls straight back into Java.
			__this.OverlayVisible = isOverlayVisible;
		}
		static Delegate cb_setOverlayVisible_Z;

		/// <summary>
		/// Both accessors call the Java getter and setter by name and signature. The Obsolete
		/// attribute raises a warning for C# callers.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool OverlayVisible {
			[Register ("getOverlayVisible", "()Z", "GetGetOverlayVisibleHandler")] get {
				const string __id = "getOverlayVisible.()Z";
				// Null is passed for the arguments because the Java getter takes none.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setOverlayVisible", "(Z)V", "GetSetOverlayVisible_ZHandler")] set {
				const string __id = "setOverlayVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean fills a single JNI argument slot, matching the Z in the signature.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Handler for the read-only ScanRegionVisible. Only a getter is registered, so there is no
		/// matching setter callback.
		/// </summary>
		static Delegate GetGetScanRegionVisibleHandler ()
		{
			if (cb_getScanRegionVisible == null)
				cb_getScanRegionVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetScanRegionVisible);
			return cb_getScanRegionVisible;
		}

		static bool n_GetScanRegionVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanRegionVisible;
		}
		static Delegate cb_getScanRegionVisible;
		/// <summary>
		/// Read-only: only getScanRegionVisible is bound, so the property has no set accessor.
		/// </summary>
		public virtual unsafe bool ScanRegionVisible {
			[Register ("getScanRegionVisible", "()Z", "GetGetScanRegionVisibleHandler")] get {
				const string __id = "getScanRegionVisible.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}
		/// <summary>
		/// TorchButtonVisible follows the same getter and setter callback pattern as
		/// OverlayVisible, without the obsolete marks.
		/// </summary>
		static Delegate GetGetTorchButtonVisibleHandler ()
		{
			if (cb_getTorchButtonVisible == null)
				cb_getTorchButtonVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTorchButtonVisible);
			return cb_getTorchButtonVisible;
		}

		static bool n_GetTorchButtonVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TorchButtonVisible;
		}
		static Delegate cb_getTorchButtonVisible;

		/// <summary>
		/// Routes Java calls to setTorchButtonVisible into the managed setter.
		/// </summary>
		static Delegate GetSetTorchButtonVisible_ZHandler ()
		{
			if (cb_setTorchButtonVisible_Z == null)
				cb_setTorchButtonVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTorchButtonVisible_Z);
			return cb_setTorchButtonVisible_Z;
		}

		static void n_SetTorchButtonVisible_Z (IntPtr jnienv, IntPtr native__this, bool isTorchButtonVisible)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TorchButtonVisible = isTorchButtonVisible;
		}
		static Delegate cb_setTorchButtonVisible_Z;
		/// <summary>
		/// Reads and writes go directly to the Java getTorchButtonVisible and setTorchButtonVisible
		/// methods.
		/// </summary>
		public virtual unsafe bool TorchButtonVisible {
			[Register ("getTorchButtonVisible", "()Z", "GetGetTorchButtonVisibleHandler")] get {
				const string __id = "getTorchButtonVisible.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setTorchButtonVisible", "(Z)V", "GetSetTorchButtonVisible_ZHandler")] set {
				const string __id = "setTorchButtonVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// ViewfinderVisible repeats the obsolete getter and setter callback pattern of
		/// OverlayVisible.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetViewfinderVisibleHandler ()
		{
			if (cb_getViewfinderVisible == null)
				cb_getViewfinderVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetViewfinderVisible);
			return cb_getViewfinderVisible;
		}

		[global::System.Obsolete]
		static bool n_GetViewfinderVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ViewfinderVisible;
		}
		static Delegate cb_getViewfinderVisible;

		[global::System.Obsolete]
		static Delegate GetSetViewfinderVisible_ZHandler ()
		{
			if (cb_setViewfinderVisible_Z == null)
				cb_setViewfinderVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetViewfinderVisible_Z);
			return cb_setViewfinderVisible_Z;
		}

		[global::System.Obsolete]
		static void n_SetViewfinderVisible_Z (IntPtr jnienv, IntPtr native__this, bool isViewfinderVisible)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ViewfinderVisible = isViewfinderVisible;
		}
		static Delegate cb_setViewfinderVisible_Z;

		/// <summary>
		/// Marked obsolete like OverlayVisible. Both accessors forward to Java without changing the
		/// value.
		/// </summary>
		[global::System.Obsolete (@"deprecated")]
		public virtual unsafe bool ViewfinderVisible {
			[Register ("getViewfinderVisible", "()Z", "GetGetViewfinderVisibleHandler")] get {
				const string __id = "getViewfinderVisible.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setViewfinderVisible", "(Z)V", "GetSetViewfinderVisible_ZHandler")] set {
				const string __id = "setViewfinderVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		/// <summary>
		/// Handler for the object-returning VisibleRegionOfVideo getter. Its marshaller signature
		/// returns a handle rather than a bool.
		/// </summary>
		static Delegate GetGetVisibleRegionOfVideoHandler ()
		{
			if (cb_getVisibleRegionOfVideo == null)
				cb_getVisibleRegionOfVideo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVisibleRegionOfVideo);
			return cb_getVisibleRegionOfVideo;
		}

		static IntPtr n_GetVisibleRegionOfVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a JNI reference back, so the managed result is converted to a new local
			// handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.VisibleRegionOfVideo);
		}
		static Delegate cb_getVisibleRegionOfVideo;

		/// <summary>
		/// Read-only property that returns a core RegionDefinition obtained from the Java getter.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Core.RegionDefinition VisibleRegionOfVideo {
			[Register ("getVisibleRegionOfVideo", "()Lcom/dynamsoft/core/RegionDefinition;", "GetGetVisibleRegionOfVideoHandler")] get {
				const string __id = "getVisibleRegionOfVideo.()Lcom/dynamsoft/core/RegionDefinition;";
				// The returned local reference is wrapped with TransferLocalRef, so the managed
				// wrapper takes ownership and the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.RegionDefinition> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Lets Java calls to createDrawingLayer reach a managed override.
		/// </summary>
		static Delegate GetCreateDrawingLayerHandler ()
		{
			if (cb_createDrawingLayer == null)
				cb_createDrawingLayer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateDrawingLayer);
			return cb_createDrawingLayer;
		}

		static IntPtr n_CreateDrawingLayer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateDrawingLayer ());
		}
		static Delegate cb_createDrawingLayer;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='createDrawingLayer' and count(parameter)=0]"
		[Register ("createDrawingLayer", "()Lcom/dynamsoft/dce/DCEDrawingLayer;", "GetCreateDrawingLayerHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dce.DCEDrawingLayer CreateDrawingLayer ()
		{
			// The id string joins the method name and its JNI signature. The peer-member table
			// caches the resolved method ID under this key.
			const string __id = "createDrawingLayer.()Lcom/dynamsoft/dce/DCEDrawingLayer;";
			// The result is wrapped with TransferLocalRef, so the managed DCEDrawingLayer owns the
			// returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEDrawingLayer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Handler for getDrawingLayer, whose marshaller takes one int and returns an object
		/// handle.
		/// </summary>
		static Delegate GetGetDrawingLayer_IHandler ()
		{
			if (cb_getDrawingLayer_I == null)
				cb_getDrawingLayer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetDrawingLayer_I);
			return cb_getDrawingLayer_I;
		}

		/// <summary>
		/// Passes the int id from Java unchanged to the managed GetDrawingLayer and returns its
		/// result as a new local handle.
		/// </summary>
		static IntPtr n_GetDrawingLayer_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetDrawingLayer (id));
		}
		static Delegate cb_getDrawingLayer_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getDrawingLayer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDrawingLayer", "(I)Lcom/dynamsoft/dce/DCEDrawingLayer;", "GetGetDrawingLayer_IHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dce.DCEDrawingLayer GetDrawingLayer (int id)
		{
			// The (I) signature takes one int and returns a DCEDrawingLayer. The id string must
			// match the Java method exactly for the lookup to succeed.
			const string __id = "getDrawingLayer.(I)Lcom/dynamsoft/dce/DCEDrawingLayer;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The id is forwarded as given; the managed side does no range check.
			__args [0] = new JniArgumentValue (id);
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEDrawingLayer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Callback plumbing for the obsolete removeOverlay method, which takes no arguments.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetRemoveOverlayHandler ()
		{
			if (cb_removeOverlay == null)
				cb_removeOverlay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveOverlay);
			return cb_removeOverlay;
		}

		[global::System.Obsolete]
		static void n_RemoveOverlay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOverlay ();
		}
		static Delegate cb_removeOverlay;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='removeOverlay' and count(parameter)=0]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("removeOverlay", "()V", "GetRemoveOverlayHandler")]
		public virtual unsafe void RemoveOverlay ()
		{
			// The method takes no arguments, so the buffer is null.
			const string __id = "removeOverlay.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Handler for setOverlayColour, which takes two ints.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetOverlayColour_IIHandler ()
		{
			if (cb_setOverlayColour_II == null)
				cb_setOverlayColour_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetOverlayColour_II);
			return cb_setOverlayColour_II;
		}

		[global::System.Obsolete]
		static void n_SetOverlayColour_II (IntPtr jnienv, IntPtr native__this, int strokeColour, int backgroundColour)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOverlayColour (strokeColour, backgroundColour);
		}
		static Delegate cb_setOverlayColour_II;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setOverlayColour' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("setOverlayColour", "(II)V", "GetSetOverlayColour_IIHandler")]
		public virtual unsafe void SetOverlayColour (int strokeColour, int backgroundColour)
		{
			// The colours are passed as the raw int values the caller supplies, stroke first and
			// background second, in the order of the (II) signature.
			const string __id = "setOverlayColour.(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (strokeColour);
			__args [1] = new JniArgumentValue (backgroundColour);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Handler for the one-point SetTorchButton overload. It shares a method name with the
		/// five-argument overload, so the signature suffix in the handler and field names tells the
		/// two apart.
		/// </summary>
		static Delegate GetSetTorchButton_Landroid_graphics_Point_Handler ()
		{
			if (cb_setTorchButton_Landroid_graphics_Point_ == null)
				cb_setTorchButton_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTorchButton_Landroid_graphics_Point_);
			return cb_setTorchButton_Landroid_graphics_Point_;
		}

		static void n_SetTorchButton_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchButtonPosition)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The point is looked up from its borrowed handle. The null-forgiving operator only
			// suppresses the nullable warning; it does not stop a null from reaching
			// SetTorchButton.
			global::Android.Graphics.Point? torchButtonPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_torchButtonPosition, JniHandleOwnership.DoNotTransfer);
			// Calls the managed overload, so a subclass override of SetTorchButton(Point) runs.
			__this.SetTorchButton (torchButtonPosition!);
		}
		static Delegate cb_setTorchButton_Landroid_graphics_Point_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setTorchButton' and count(parameter)=1 and parameter[1][@type='android.graphics.Point']]"
		[Register ("setTorchButton", "(Landroid/graphics/Point;)V", "GetSetTorchButton_Landroid_graphics_Point_Handler")]
		public virtual unsafe void SetTorchButton (global::Android.Graphics.Point torchButtonPosition)
		{
			// The try/finally keeps the point alive until the JNI call has finished using its raw
			// handle.
			const string __id = "setTorchButton.(Landroid/graphics/Point;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null position is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((torchButtonPosition == null) ? IntPtr.Zero : torchButtonPosition.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (torchButtonPosition);
			}
		}

		/// <summary>
		/// Handler for the five-argument overload: position, width, height and two drawables.
		/// </summary>
		static Delegate GetSetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIILL_V) n_SetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_);
			return cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// Each object argument is resolved to its managed wrapper by borrowed reference. Width and
		/// height arrive as plain ints.
		/// </summary>
		static void n_SetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchButtonPosition, int width, int height, IntPtr native_openImg, IntPtr native_closeImg)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Point? torchButtonPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_torchButtonPosition, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable? openImg = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_openImg, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Drawables.Drawable? closeImg = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_closeImg, JniHandleOwnership.DoNotTransfer);
			// The arguments reach the managed overload in Java's order: position, width, height,
			// openImg, closeImg.
			__this.SetTorchButton (torchButtonPosition!, width, height, openImg!, closeImg!);
		}
		static Delegate cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setTorchButton' and count(parameter)=5 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.graphics.drawable.Drawable'] and parameter[5][@type='android.graphics.drawable.Drawable']]"
		[Register ("setTorchButton", "(Landroid/graphics/Point;IILandroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V", "GetSetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe void SetTorchButton (global::Android.Graphics.Point torchButtonPosition, int width, int height, global::Android.Graphics.Drawables.Drawable openImg, global::Android.Graphics.Drawables.Drawable closeImg)
		{
			const string __id = "setTorchButton.(Landroid/graphics/Point;IILandroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V";
			try {
				// The five slots follow the order of the JNI signature. Both images are Drawables,
				// so swapping the openImg and closeImg slots would swap the images without any
				// error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((torchButtonPosition == null) ? IntPtr.Zero : torchButtonPosition.Handle);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue ((openImg == null) ? IntPtr.Zero : openImg.Handle);
				__args [4] = new JniArgumentValue ((closeImg == null) ? IntPtr.Zero : closeImg.Handle);
				// All three object arguments are kept alive in the finally block; the two ints
				// need no such guard.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (torchButtonPosition);
				global::System.GC.KeepAlive (openImg);
				global::System.GC.KeepAlive (closeImg);
			}
		}

		/// <summary>
		/// Handler for the obsolete setViewfinder, which takes four floats.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetSetViewfinder_FFFFHandler ()
		{
			if (cb_setViewfinder_FFFF == null)
				cb_setViewfinder_FFFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFFF_V) n_SetViewfinder_FFFF);
			return cb_setViewfinder_FFFF;
		}

		[global::System.Obsolete]
		static void n_SetViewfinder_FFFF (IntPtr jnienv, IntPtr native__this, float left, float top, float right, float bottom)
		{
			global::Com.Dynamsoft.Dce.DCECameraView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetViewfinder (left, top, right, bottom);
		}
		static Delegate cb_setViewfinder_FFFF;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setViewfinder' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[global::System.Obsolete (@"deprecated")]
		[Register ("setViewfinder", "(FFFF)V", "GetSetViewfinder_FFFFHandler")]
		public virtual unsafe void SetViewfinder (float left, float top, float right, float bottom)
		{
			// The four floats go in left, top, right, bottom order to match the (FFFF) signature.
			// For example, (0.1, 0.2, 0.9, 0.8) is passed exactly as given, and the managed side
			// does not check that right exceeds left or that bottom exceeds top.
			const string __id = "setViewfinder.(FFFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (top);
			__args [2] = new JniArgumentValue (right);
			__args [3] = new JniArgumentValue (bottom);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
