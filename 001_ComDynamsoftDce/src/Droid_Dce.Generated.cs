/*
 * Wraps a Java image-editor view and a Java drawing-item class so managed code can call them, and
 * so Java can call back into managed overrides. Each member looks up its Java counterpart by a
 * "name.signature" id in its type's static _members table and invokes it. Returned local
 * references are turned into managed peers. In the other direction, each Register attribute names
 * a static Get…Handler that lazily builds and caches a delegate to an n_ method. That method
 * resolves the managed peer for Java's this pointer and forwards to the same virtual member.
 * DrawingItem is abstract, and DrawingItemInvoker is a concrete subclass bound to the same Java
 * class that implements MediaType by calling Java.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/DCEImageEditorView", DoNotGenerateAcw=true)]
	public class DCEImageEditorView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// Lookup table keyed by the JNI class name; every id string in this class is resolved
		/// against it, so this name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCEImageEditorView", typeof (DCEImageEditorView));

		/// <summary>
		/// One cached callback delegate per overridable Java method; each stays null until its
		/// Get…Handler first runs, and is then reused, since the fields are static.
		/// </summary>
		static Delegate? cb_getOriginalImage;
		static Delegate? cb_setOriginalImage_Lcom_dynamsoft_core_ImageData_;
		static Delegate? cb_getSelectedDrawingItem;
		static Delegate? cb_createDrawingLayer;
		static Delegate? cb_getDrawingLayer_I;
		/// <summary>
		/// Raw JNI class handle for the bound Java class; new hides the member of the same name
		/// inherited from the view base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited plumbing at this type's own lookup table rather than the base view's,
		/// so member ids resolve against the right Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type,
		/// marking it as the declaring peer that invoke helpers compare a subclass against.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an already existing Java object; transfer tells whether the
		/// wrapper takes over the passed reference or only borrows it.
		/// </summary>
		protected DCEImageEditorView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DCEImageEditorView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists (for instance a Java-side
			// constructor is activating this managed peer), so creating a second Java instance is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument block lives on the stack and is valid only while this constructor
				// runs, which covers both creation calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// GetType() is passed so a managed subclass gets its own Java type allocated
				// rather than the base class; the object is allocated here, and its Java
				// constructor runs in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef makes this wrapper the owner of the new reference; the handle
				// must be set before FinishCreateInstance, because that call targets this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context wrapper reachable until the JNI calls finish, so its
				// handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DCEImageEditorView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : context.Handle);
				// The attribute set is typed as an interface, so it is cast to Java.Lang.Object to
				// reach its JNI handle; null becomes a JNI null.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}
		
		/// <summary>
		/// Named by the Register attribute on OriginalImage's getter; builds the Java-to-managed
		/// delegate on first use and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetOriginalImageHandler ()
		{
			if (cb_getOriginalImage == null)
				cb_getOriginalImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOriginalImage);
			return cb_getOriginalImage;
		}

		/// <summary>
		/// Reached from Java when a managed subclass overrides the getter. native__this is borrowed
		/// from the JNI frame, hence DoNotTransfer. The result goes back as a new local reference
		/// owned by the Java caller.
		/// </summary>
		static IntPtr n_GetOriginalImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEImageEditorView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEImageEditorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.OriginalImage);
		}

		static Delegate GetSetOriginalImage_Lcom_dynamsoft_core_ImageData_Handler ()
		{
			if (cb_setOriginalImage_Lcom_dynamsoft_core_ImageData_ == null)
				cb_setOriginalImage_Lcom_dynamsoft_core_ImageData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOriginalImage_Lcom_dynamsoft_core_ImageData_);
			return cb_setOriginalImage_Lcom_dynamsoft_core_ImageData_;
		}

		/// <summary>
		/// Setter counterpart of n_GetOriginalImage; both the view and the image reference are
		/// borrowed for the duration of the Java call.
		/// </summary>
		static void n_SetOriginalImage_Lcom_dynamsoft_core_ImageData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageData)
		{
			global::Com.Dynamsoft.Dce.DCEImageEditorView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEImageEditorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java may pass null; GetObject then yields null and the property setter receives it
			// unchanged.
			global::Com.Dynamsoft.Core.ImageData? imageData = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ImageData> (native_imageData, JniHandleOwnership.DoNotTransfer);
			__this.OriginalImage = imageData;
		}

		public virtual unsafe global::Com.Dynamsoft.Core.ImageData OriginalImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']/method[@name='getOriginalImage' and count(parameter)=0]"
			[Register ("getOriginalImage", "()Lcom/dynamsoft/core/ImageData;", "GetGetOriginalImageHandler")]
			get {
				// The id is the Java method name and its JNI signature joined by a dot; it must
				// match the Java method exactly, or the lookup fails when the getter is called.
				const string __id = "getOriginalImage.()Lcom/dynamsoft/core/ImageData;";
			
				try {
				
					// TransferLocalRef lets the returned peer take over the local reference from
					// the call; a zero handle comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Core.ImageData> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']/method[@name='setOriginalImage' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.core.ImageData']]"
			[Register ("setOriginalImage", "(Lcom/dynamsoft/core/ImageData;)V", "GetSetOriginalImage_Lcom_dynamsoft_core_ImageData_Handler")]
			set {
				const string __id = "setOriginalImage.(Lcom/dynamsoft/core/ImageData;)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference, clearing the image on the
					// Java side only if Java accepts null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the image wrapper alive until the Java call returns, so its handle
					// stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Same lazy delegate-cache pattern as the OriginalImage handlers, for the selected-item
		/// getter.
		/// </summary>
		static Delegate GetGetSelectedDrawingItemHandler ()
		{
			if (cb_getSelectedDrawingItem == null)
				cb_getSelectedDrawingItem = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSelectedDrawingItem);
			return cb_getSelectedDrawingItem;
		}

		static IntPtr n_GetSelectedDrawingItem (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEImageEditorView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEImageEditorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SelectedDrawingItem);
		}

		/// <summary>
		/// Read-only: only a Java getter is bound. The result is null whenever the Java getter
		/// returns null.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Dce.DrawingItem? SelectedDrawingItem {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']/method[@name='getSelectedDrawingItem' and count(parameter)=0]"
			[Register ("getSelectedDrawingItem", "()Lcom/dynamsoft/dce/DrawingItem;", "GetGetSelectedDrawingItemHandler")]
			get {
				const string __id = "getSelectedDrawingItem.()Lcom/dynamsoft/dce/DrawingItem;";
			
				try {
				
					// DrawingItem is abstract, so the peer produced here has to be of a concrete
					// managed type such as DrawingItemInvoker or a managed subclass.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for createDrawingLayer, built on first request and then reused.
		/// </summary>
		static Delegate GetCreateDrawingLayerHandler ()
		{
			if (cb_createDrawingLayer == null)
				cb_createDrawingLayer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateDrawingLayer);
			return cb_createDrawingLayer;
		}

		static IntPtr n_CreateDrawingLayer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEImageEditorView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEImageEditorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever an override returns is handed back to Java as a new local reference, and a
			// null result reaches Java as null.
			return JNIEnv.ToLocalJniHandle (__this.CreateDrawingLayer ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']/method[@name='createDrawingLayer' and count(parameter)=0]"
		[Register ("createDrawingLayer", "()Lcom/dynamsoft/dce/DCEDrawingLayer;", "GetCreateDrawingLayerHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dce.DCEDrawingLayer? CreateDrawingLayer ()
		{
			// No arguments, so null is passed in place of an argument block.
			const string __id = "createDrawingLayer.()Lcom/dynamsoft/dce/DCEDrawingLayer;";
			
			try {
				
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEDrawingLayer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for getDrawingLayer; its marshal type adds an int parameter after the
		/// environment and this pointers.
		/// </summary>
		static Delegate GetGetDrawingLayer_IHandler ()
		{
			if (cb_getDrawingLayer_I == null)
				cb_getDrawingLayer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetDrawingLayer_I);
			return cb_getDrawingLayer_I;
		}

		/// <summary>
		/// id arrives as a plain JNI int and is forwarded without conversion.
		/// </summary>
		static IntPtr n_GetDrawingLayer_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Dynamsoft.Dce.DCEImageEditorView __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEImageEditorView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetDrawingLayer (id));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEImageEditorView']/method[@name='getDrawingLayer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getDrawingLayer", "(I)Lcom/dynamsoft/dce/DCEDrawingLayer;", "GetGetDrawingLayer_IHandler")]
		public virtual unsafe global::Com.Dynamsoft.Dce.DCEDrawingLayer? GetDrawingLayer (int id)
		{
			// The "(I)" part of the signature declares the single int parameter that the argument
			// block below supplies.
			const string __id = "getDrawingLayer.(I)Lcom/dynamsoft/dce/DCEDrawingLayer;";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is copied into the argument by value, so unlike the reference-taking
				// setters, nothing needs to be kept alive.
				__args [0] = new JniArgumentValue (id);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEDrawingLayer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/DrawingItem", DoNotGenerateAcw=true)]
	public abstract class DrawingItem : global::Java.Lang.Object, global::Java.Lang.ICloneable {
		/// <summary>
		/// DrawingItem's own lookup table; the invoker subclass keeps a separate one under the same
		/// Java class name but tied to its own managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DrawingItem", typeof (DrawingItem));

		/// <summary>
		/// Callback caches for the drawing-item members; each is filled by its Get…Handler on first
		/// use.
		/// </summary>
		static Delegate? cb_getDrawingStyleId;
		static Delegate? cb_setDrawingStyleId_I;
		static Delegate? cb_getMediaType;
		static Delegate? cb_getState;
		static Delegate? cb_setState_Lcom_dynamsoft_dce_EnumDrawingItemState_;
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java drawing item; reached through subclasses, since this type is
		/// abstract.
		/// </summary>
		protected DrawingItem (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DrawingItem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when the peer is being activated for an object Java already
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument Java constructor takes nothing, so null is passed as the argument
			// block at both creation steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetGetDrawingStyleIdHandler ()
		{
			if (cb_getDrawingStyleId == null)
				cb_getDrawingStyleId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDrawingStyleId);
			return cb_getDrawingStyleId;
		}

		/// <summary>
		/// The style id is a primitive int, so it crosses JNI directly, with no reference handling
		/// in either direction.
		/// </summary>
		static int n_GetDrawingStyleId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DrawingItem __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DrawingStyleId;
		}

		static Delegate GetSetDrawingStyleId_IHandler ()
		{
			if (cb_setDrawingStyleId_I == null)
				cb_setDrawingStyleId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDrawingStyleId_I);
			return cb_setDrawingStyleId_I;
		}

		static void n_SetDrawingStyleId_I (IntPtr jnienv, IntPtr native__this, int drawingStyleId)
		{
			global::Com.Dynamsoft.Dce.DrawingItem __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DrawingStyleId = drawingStyleId;
		}

		public virtual unsafe int DrawingStyleId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']/method[@name='getDrawingStyleId' and count(parameter)=0]"
			[Register ("getDrawingStyleId", "()I", "GetGetDrawingStyleIdHandler")]
			get {
				const string __id = "getDrawingStyleId.()I";
			
				try {
				
					// Dispatches through the lookup table, so a managed subclass that overrides
					// DrawingStyleId is still reachable from Java via n_GetDrawingStyleId.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			[Register ("setDrawingStyleId", "(I)V", "GetSetDrawingStyleId_IHandler")]
			set {
				const string __id = "setDrawingStyleId.(I)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The new style id is passed by value as a JNI int.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Abstract with no Java call of its own: a managed subclass must override it, and
		/// DrawingItemInvoker forwards it to Java. Its Register attribute still names a handler, so
		/// Java can reach an override.
		/// </summary>
		public abstract global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']/method[@name='getMediaType' and count(parameter)=0]"
			[Register ("getMediaType", "()Lcom/dynamsoft/dce/EnumDrawingItemMediaType;", "GetGetMediaTypeHandler")]
			get;
		}

		static Delegate GetGetMediaTypeHandler ()
		{
			if (cb_getMediaType == null)
				cb_getMediaType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaType);
			return cb_getMediaType;
		}

		/// <summary>
		/// Returns the override's media-type object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetMediaType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DrawingItem __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MediaType);
		}

		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// State is a Java object rather than an int, so it travels as a reference and is converted
		/// back with ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DrawingItem __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}

		static Delegate GetSetState_Lcom_dynamsoft_dce_EnumDrawingItemState_Handler ()
		{
			if (cb_setState_Lcom_dynamsoft_dce_EnumDrawingItemState_ == null)
				cb_setState_Lcom_dynamsoft_dce_EnumDrawingItemState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetState_Lcom_dynamsoft_dce_EnumDrawingItemState_);
			return cb_setState_Lcom_dynamsoft_dce_EnumDrawingItemState_;
		}

		static void n_SetState_Lcom_dynamsoft_dce_EnumDrawingItemState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			global::Com.Dynamsoft.Dce.DrawingItem __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DrawingItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null state from Java arrives here as null and is passed to the setter as is.
			global::Com.Dynamsoft.Dce.EnumDrawingItemState? state = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.State = state;
		}

		public virtual unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemState State {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()Lcom/dynamsoft/dce/EnumDrawingItemState;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lcom/dynamsoft/dce/EnumDrawingItemState;";
			
				try {
				
					// Converts the returned local reference into a managed state peer, taking
					// ownership of the reference.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemState> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']/method[@name='setState' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumDrawingItemState']]"
			[Register ("setState", "(Lcom/dynamsoft/dce/EnumDrawingItemState;)V", "GetSetState_Lcom_dynamsoft_dce_EnumDrawingItemState_Handler")]
			set {
				const string __id = "setState.(Lcom/dynamsoft/dce/EnumDrawingItemState;)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null state is sent to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/DrawingItem", DoNotGenerateAcw=true)]
	internal class DrawingItemInvoker : DrawingItem {
		/// <summary>
		/// Concrete wrapper around an existing Java object typed as the abstract DrawingItem; it
		/// only wraps and has no constructor that creates a Java instance.
		/// </summary>
		public DrawingItemInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Bound to DrawingItemInvoker so its lookups and ManagedPeerType describe this type, not
		/// the abstract base.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DrawingItem", typeof (DrawingItemInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType MediaType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DrawingItem']/method[@name='getMediaType' and count(parameter)=0]"
			[Register ("getMediaType", "()Lcom/dynamsoft/dce/EnumDrawingItemMediaType;", "GetGetMediaTypeHandler")]
			get {
				const string __id = "getMediaType.()Lcom/dynamsoft/dce/EnumDrawingItemMediaType;";
			
				try {
				
					// Abstract invocation always dispatches virtually, since the Java method is
					// abstract and has no base body to call directly; the Java object's own
					// implementation supplies the result.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumDrawingItemMediaType> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
