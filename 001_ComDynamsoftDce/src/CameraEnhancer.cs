using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/CameraEnhancer", DoNotGenerateAcw=true)]
	public class CameraEnhancer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/CameraEnhancer", typeof (CameraEnhancer));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CameraEnhancer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
