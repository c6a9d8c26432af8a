/*
 * Drives the generated Java bindings of the scanning SDK through JniHost. JniHost records each
 * call made into Java: instance handle, member, declaring type, signature and arguments. It also
 * lets a test invoke a Java-side method so that the managed callback runs. The tests check both
 * directions: that events and listeners surface the arguments Java passed, and that managed
 * methods call the member and signature their registration names.
 */
using System;
using System.Linq;
using Com.Dynamsoft.Core;
using Com.Dynamsoft.Ddn;
using Java.Interop;
using Xunit;

namespace BrineZa.Droid.Tests
{
    /// <summary>
    /// The managed side of the scanning SDK's bindings: calls into Java and callbacks from it.
    /// </summary>
    public class BindingTests
    {
        /// <summary>
        /// JNI descriptor of the listener callback: an int, an ImageData and an array of
        /// DetectedQuadResult, returning void; the test uses it when it plays the Java side of the
        /// call.
        /// </summary>
        const string DetectResultCallback = "(ILcom/dynamsoft/core/ImageData;[Lcom/dynamsoft/ddn/DetectedQuadResult;)V";

        /// <summary>
        /// Filters on the peer's handle as well as the member name, so calls recorded for other
        /// objects, including objects from earlier tests, are left out.
        /// </summary>
        static JniCall[] CallsOn(Java.Lang.Object peer, string member) =>
            JniHost.Calls.Where(c => c.Instance == peer.Handle && c.Member == member).ToArray();

        [Fact]
        public void LicenceListenerRaisesLicenceVerificationWithItsArguments()
        {
            object sender = new object();
            var implementor = new ILicenseVerificationListenerImplementor(sender);
            object from = null;
            LicenseVerificationEventArgs heard = null;
            implementor.Handler += (s, e) => { from = s; heard = e; };

            LicenseManager.InitLicense("", null, implementor);

            Assert.Same(sender, from);
            Assert.False(heard.P0);
            Assert.NotEqual(IntPtr.Zero, heard.P1.Handle);
        }

        [Fact]
        public void DetectResultRaisedWithFrameImageAndQuads()
        {
            var normalizer = new DocumentNormalizer();
            object from = null;
            DetectResultEventArgs heard = null;
            normalizer.DetectResult += (s, e) => { from = s; heard = e; };
            // Subscribing the first handler makes the binding call setDetectResultListener once;
            // the call's first argument is the Java listener the test then calls into.
            IntPtr listener = (IntPtr)CallsOn(normalizer, "setDetectResultListener").Single().Args[0];
            var image = new ImageData();
            IntPtr[] quads = { JniHost.NewObject("com/dynamsoft/ddn/DetectedQuadResult"), JniHost.NewObject("com/dynamsoft/ddn/DetectedQuadResult") };

            JniHost.CallJava(listener, "detectResultCallback", DetectResultCallback, 7, image, JniHost.NewArray("com/dynamsoft/ddn/DetectedQuadResult", quads));

            Assert.Same(normalizer, from);
            Assert.Equal(7, heard.P0);
            Assert.Same(image, heard.P1);
            // Quads are compared by handle, since the event hands back managed wrappers rather
            // than the raw handles.
            Assert.Equal(quads, heard.P2.Select(q => q.Handle));
        }

        [Fact]
        public void DetectResultHandlersShareOneListenerUntilTheLastIsRemoved()
        {
            var normalizer = new DocumentNormalizer();
            EventHandler<DetectResultEventArgs> first = (s, e) => { }, second = (s, e) => { };

            normalizer.DetectResult += first;
            normalizer.DetectResult += second;
            // Removing one of two handlers must not clear the listener. Adding the second handler
            // issues no call, and only removing the last one issues a second call with
            // IntPtr.Zero.
            normalizer.DetectResult -= first;
            var whileOneLeft = CallsOn(normalizer, "setDetectResultListener");
            normalizer.DetectResult -= second;
            var afterLast = CallsOn(normalizer, "setDetectResultListener");

            Assert.Single(whileOneLeft);
            Assert.NotEqual(IntPtr.Zero, (IntPtr)whileOneLeft[0].Args[0]);
            Assert.Equal(2, afterLast.Length);
            Assert.Equal(IntPtr.Zero, (IntPtr)afterLast[1].Args[0]);
        }

        [Fact]
        public void DetectQuadCallsTheJavaMemberItsRegisterNames()
        {
            var normalizer = new DocumentNormalizer();
            var image = new ImageData();

            DetectedQuadResult[] result = normalizer.DetectQuad(image);

            JniCall call = CallsOn(normalizer, "detectQuad").Single();
            Assert.Equal("com/dynamsoft/ddn/DocumentNormalizer", call.Type);
            Assert.Equal("(Lcom/dynamsoft/core/ImageData;)[Lcom/dynamsoft/ddn/DetectedQuadResult;", call.Signature);
            Assert.Equal(image.Handle, (IntPtr)call.Args[0]);
            Assert.Null(result);
        }
    }
}
