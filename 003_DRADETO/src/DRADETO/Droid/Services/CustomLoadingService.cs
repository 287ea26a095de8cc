/*
 * Adds one full-screen overlay view to the current host's container and later removes it.
 * SetController must run first: it records the host and resolves the activity used for inflation.
 * An isBusy flag, set under a lock, makes repeated shows return early until a hide clears it.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;

using AndroidX.AppCompat.App;
using AndroidX.Core.View;
using AndroidX.Fragment.App;

using BasePresentation.Services;

using Droid.Utils;


namespace DRADETO.Droid.Services;

public class CustomLoadingService : ILoadingService
{
	private readonly object _lock = new object();

	private AppCompatActivity activity;
	private Fragment fragment;
	private DialogFragment dialogFragment;

	private bool isBusy;

	private View progress;

	public void SetController(object controller)
	{
		activity = controller as AppCompatActivity;

		fragment = controller as Fragment;
		if (fragment != null)
			activity = fragment.Context as AppCompatActivity;

		// A DialogFragment is also a Fragment, so a dialog sets both fields and ShowLoading takes
		// the fragment branch.
		dialogFragment = controller as DialogFragment;
		if (dialogFragment != null)
			activity = dialogFragment.Context as AppCompatActivity;
	}

	public void ShowLoading(int type = 0)
	{
		lock (_lock)
		{
			if (isBusy)
				return;

			isBusy = true;
		}

		// Screens use content_frame, while sub-screens and dialogs use clMain inside their own
		// view.
		var root = fragment != default
			? fragment?.View?.FindViewById<ViewGroup>(Resource.Id.clMain)
			: dialogFragment != default
			? dialogFragment?.View?.FindViewById<ViewGroup>(Resource.Id.clMain)
			: activity.FindViewById<ViewGroup>(Resource.Id.content_frame);

		if (root != null)
		{
			// The overlay is inflated once and reused; elevation 10 raises it above sibling views.
			if (progress == null)
			{
				progress = View.Inflate(activity, Resource.Layout.CustomProgressIndicator, null);
				progress.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
					ViewGroup.LayoutParams.MatchParent);
				progress.SetOnTouchListener(new BlockTouchListener());
				ViewCompat.SetElevation(progress, 10);
			}

			// If the overlay is still attached to another parent, it is detached and added to this
			// root.
			root.Post(() =>
			{
				if (progress.Parent == null)
				{
					root.AddView(progress);
					return;
				}

				if (progress.Parent is ViewGroup)
				{
					(progress.Parent as ViewGroup).RemoveView(progress);
					root.AddView(progress);
				}

				return;
			});
		}
	}

	public void HideLoading(int type = 0)
	{
		lock (_lock)
		{
			if (!isBusy)
				return;
		}

		var root = fragment != default
			? fragment?.View?.FindViewById<ViewGroup>(Resource.Id.clMain)
			: dialogFragment != default
			? dialogFragment?.View?.FindViewById<ViewGroup>(Resource.Id.clMain)
			: activity.FindViewById<ViewGroup>(Resource.Id.content_frame);

		// The removal is posted with a 1 ms delay, and isBusy is cleared before it runs.
		root?.PostDelayed(() =>
		{
			lock (_lock)
			{
				if (isBusy)
					return;
			}

			root.RemoveView(progress);
		}, 1);

		isBusy = false;
	}
}
