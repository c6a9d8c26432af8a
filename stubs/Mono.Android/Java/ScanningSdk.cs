// Stand-in for the document-scanning SDK's Java library, which is not here. Its classes answer like
// every Java call here (recorded, default values), except the licence check: initLicense is always
// refused, and the listener hears so, as it would from the SDK.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static partial class JniHost
    {
        static readonly Dictionary<string, Func<IntPtr, object[], object>> javaMethods = new Dictionary<string, Func<IntPtr, object[], object>>
        {
            ["com/dynamsoft/core/LicenseManager.initLicense.(Ljava/lang/String;Landroid/content/Context;Lcom/dynamsoft/core/LicenseVerificationListener;)V"] = (self, args) =>
            {
                IntPtr listener = (IntPtr)args[2];
                if (listener != IntPtr.Zero)
                    CallJava(listener, "licenseVerificationCallback", "(ZLcom/dynamsoft/core/CoreException;)V",
                        false, NewObject("com/dynamsoft/core/CoreException", "The licence check is refused: no licence server can be reached."));
                return null;
            },
        };
    }
}
