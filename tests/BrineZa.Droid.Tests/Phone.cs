using System;
using Android.App;

namespace BrineZa.Droid.Tests
{
    static class Phone
    {
        /// <summary>
        /// A new phone, set up by the caller, launches MainActivity.
        /// </summary>
        public static MainActivity Start(Action setUp = null)
        {
            AndroidHost.Reset();
            setUp?.Invoke();
            return AndroidHost.Start<MainActivity>();
        }
    }
}
