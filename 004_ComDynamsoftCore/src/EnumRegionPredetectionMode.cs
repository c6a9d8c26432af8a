/*
 * Mirrors the region predetection mode constants of a Java library class as C# integers. The
 * remaining members bind the type to that Java class through the shared static _members table,
 * which the handle properties and the public constructor both use.
 */
using System;
using Android.Runtime;

namespace Com.Dynamsoft.Core
{
	[global::Android.Runtime.Register ("com/dynamsoft/core/EnumRegionPredetectionMode", DoNotGenerateAcw=true)]
	public class EnumRegionPredetectionMode : global::Java.Lang.Object
	{
		/// <summary>
		/// The modes other than Skip and REV take 1, 2, 4, 8, 16 and 32. RGB contrast is 4 and gray
		/// contrast is 8, so their numeric order differs from their declaration order.
		/// </summary>
		[global::Android.Runtime.Register ("RPM_AUTO")]
		public const int RpmAuto = 1;

		[global::Android.Runtime.Register ("RPM_GENERAL")]
		public const int RpmGeneral = 2;

		[global::Android.Runtime.Register ("RPM_GENERAL_GRAY_CONTRAST")]
		public const int RpmGeneralGrayContrast = 8;

		[global::Android.Runtime.Register ("RPM_GENERAL_HSV_CONTRAST")]
		public const int RpmGeneralHsvContrast = 16;

		[global::Android.Runtime.Register ("RPM_GENERAL_RGB_CONTRAST")]
		public const int RpmGeneralRgbContrast = 4;

		[global::Android.Runtime.Register ("RPM_MANUAL_SPECIFICATION")]
		public const int RpmManualSpecification = 32;

		/// <summary>
		/// At -2147483648 only the sign bit is set, making this the sole negative value and
		/// disjoint from all six single-bit modes.
		/// </summary>
		[global::Android.Runtime.Register ("RPM_REV")]
		public const int RpmRev = int.MinValue;

		/// <summary>
		/// Skip is 0, the same as an int left at its default.
		/// </summary>
		[global::Android.Runtime.Register ("RPM_SKIP")]
		public const int RpmSkip = 0;

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Attaches to a Java object that already exists instead of creating one.
		/// </summary>
		protected EnumRegionPredetectionMode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EnumRegionPredetectionMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The object is created for GetType() rather than this class, so a managed subclass is
			// created as its own Java type. The handle is attached before FinishCreateInstance
			// runs the Java constructor.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/core/EnumRegionPredetectionMode", typeof (EnumRegionPredetectionMode));
	}
}
