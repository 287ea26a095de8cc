/*
 * Defines a callback contract for receiving an activity's result: the request code, the result
 * code and the returned intent.
 */
using Android.App;
using Android.Content;

namespace DRADETO.Droid.Services
{
    public interface IActivityResultCallback
    {
        void OnActivityResult(int requestCode, Result resultCode, Intent data);
    }
}
