using System;
using System.Threading.Tasks;
using AndroidX.Activity.Result;

namespace DRADETO.Droid.Utils
{
    /// <summary>
    /// Wrapper for AndroidX.Activity.Result.IActivityResultCallback (Java interface).
    /// When ActivityResultLauncher delivers a result, OnActivityResult invokes the callback.
    /// Callbacks use Java.Lang.Object for Xamarin marshaling.
    /// </summary>
    public class ActivityResultCallback : Java.Lang.Object, IActivityResultCallback
    {
        private readonly Action<Java.Lang.Object> _callback;

        public ActivityResultCallback(Action<Java.Lang.Object> callback)
        {
            _callback = callback;
        }

        public ActivityResultCallback(TaskCompletionSource<Java.Lang.Object> tcs)
        {
            _callback = tcs.SetResult;
        }

        public void OnActivityResult(Java.Lang.Object p0)
        {
            _callback(p0);
        }
    }
}
