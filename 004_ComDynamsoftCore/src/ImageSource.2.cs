using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='ImageSource']"
	[Register ("com/dynamsoft/core/ImageSource", "", "Com.Dynamsoft.Core.IImageSourceInvoker")]
	public interface IImageSource : IJavaObject, IDisposable, IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.core']/interface[@name='ImageSource']/method[@name='getImage' and count(parameter)=0]"
		global::Com.Dynamsoft.Core.ImageData Image {
			// The connector names the handler and the Droid_Core assembly. Renaming either breaks
			// dispatch when Java calls getImage on a managed implementation.
			[Register ("getImage", "()Lcom/dynamsoft/core/ImageData;", "GetGetImageHandler:Com.Dynamsoft.Core.IImageSourceInvoker, Droid_Core")]
			get;
		}

	}
}
