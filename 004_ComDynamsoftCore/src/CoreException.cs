/*
 * Wraps the Java exception class com/dynamsoft/core/CoreException so it can surface in .NET as a
 * Java.Lang.Exception; with only a protected handle constructor, it wraps exceptions thrown on the
 * Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.core']/class[@name='CoreException']"
	[global::Android.Runtime.Register ("com/dynamsoft/core/CoreException", DoNotGenerateAcw=true)]
	public class CoreException : global::Java.Lang.Exception {
		/// <summary>
		/// Resolves the Java class by its JNI name; the class handle and threshold members read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/CoreException", typeof (CoreException));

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

		protected CoreException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
