using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='LicenseVerificationListener']"
	[Register ("com/dynamsoft/core/LicenseVerificationListener", "", "Com.Dynamsoft.Core.ILicenseVerificationListenerInvoker")]
	public interface ILicenseVerificationListener : IJavaObject, IDisposable, IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='LicenseVerificationListener']/method[@name='licenseVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.dynamsoft.core.CoreException']]"
		[Register ("licenseVerificationCallback", "(ZLcom/dynamsoft/core/CoreException;)V", "GetLicenseVerificationCallback_ZLcom_dynamsoft_core_CoreException_Handler:Com.Dynamsoft.Core.ILicenseVerificationListenerInvoker, Droid_Core")]
		void LicenseVerificationCallback (bool p0, CoreException p1);

	}
}
