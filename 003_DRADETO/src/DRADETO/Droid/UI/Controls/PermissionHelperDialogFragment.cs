/*
 * Asks for runtime permissions from a headless fragment and hands back, through a task, whether
 * every one was granted.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using AndroidX.Fragment.App;
using Fragment = AndroidX.Fragment.App.Fragment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;

namespace DRADETO.Droid.Utils
{
    public class PermissionHelperDialogFragment : Fragment
    {
        /// <summary>
        /// Marks this fragment's own request; OnRequestPermissionsResult ignores results that carry
        /// any other code.
        /// </summary>
        private const int PERMISSIONS_REQUEST_CODE = 4321;

        private string[] permissions;
        private TaskCompletionSource<bool> taskCompletionSource;

        public static PermissionHelperDialogFragment NewInstance(string[] permissions)
        {
            return new PermissionHelperDialogFragment { permissions = permissions };
        }

        /// <summary>
        /// Returns a task that ends true only if every permission is granted. When all are already
        /// granted, it completes at once, without adding the fragment or prompting. Otherwise it
        /// adds itself under tag and asks.
        /// </summary>
        public Task<bool> ShowRequestPermissionsAsync(Activity activity, FragmentManager fragmentManager, string tag)
        {
            // A new source on each call replaces any earlier one, so the result completes only the
            // latest caller's task.
            taskCompletionSource = new TaskCompletionSource<bool>();

            if (permissions.All(p => activity.CheckSelfPermission(p) == Permission.Granted))
            {
                taskCompletionSource.SetResult(true);
                return taskCompletionSource.Task;
            }

            fragmentManager.BeginTransaction().Add(this, tag).CommitAllowingStateLoss();
            RequestPermissions(permissions, PERMISSIONS_REQUEST_CODE);
            return taskCompletionSource.Task;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode != PERMISSIONS_REQUEST_CODE)
                return;

            // The fragment removes itself once the answer is in, so it stays attached only while a
            // request is open.
            FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
            // An empty result array counts as denied. TrySetResult leaves a task that has already
            // completed untouched.
            taskCompletionSource?.TrySetResult(grantResults.Length > 0 && grantResults.All(r => r == Permission.Granted));
        }
    }
}
