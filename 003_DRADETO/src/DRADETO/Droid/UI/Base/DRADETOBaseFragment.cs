/*
 * Base of every screen's fragment. It resolves its presenter from the locator and lets the
 * subclass assign itself as the presenter's view, inflates the layout GetFragmentLayout names,
 * binds the views (AssingViews), applies the texts (ApplyTranslates) and forwards OnCreate,
 * OnResume and OnDestroy to the presenter. It offers the IBaseUI members: the loading overlay and
 * the plain dialogs.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Fragment.App;
using BasePresentation.Services;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using ServiceLocator;

namespace DRADETO.Droid.UI.Base
{
    public abstract class DRADETOBaseFragment<TPresenter> : Fragment, IViewKeyHolder
        where TPresenter : class
    {
        /// <summary>
        /// Resolved once per fragment instance in the constructor and reached through dynamic in
        /// the lifecycle forwards. A presenter type without OnCreate, OnResume or OnDestroy
        /// therefore fails at run time, not at compile time.
        /// </summary>
        protected TPresenter presenter;

        /// <summary>The title key of the screen that opened this one, if it passed it.</summary>
        public string PreviousViewKey { get; private set; }

        /// <summary>Set by a screen whose title changes with its state (the main tabs).</summary>
        protected string CurrentViewKey { get; set; }

        /// <summary>
        /// Example: with no CurrentViewKey set and a presenter type named LoginPresenter, this is
        /// "LoginPresenterView.Title". A screen that sets CurrentViewKey overrides that until it
        /// sets it back to null.
        /// </summary>
        public virtual string ViewKey => CurrentViewKey ?? $"{typeof(TPresenter).Name}View.Title";

        protected DRADETOBaseFragment()
        {
            // Null when TPresenter is not registered; the ?. calls in the lifecycle forwards then
            // do nothing.
            presenter = Locator.Current.GetService<TPresenter>();
        }

        protected abstract void AssingPresenterView();

        protected abstract void AssingViews(View view);

        protected abstract int GetFragmentLayout();

        protected virtual void ApplyTranslates()
        {
        }

        public void SetPreviousViewKey(Intent intent)
        {
            // Reads the key that the opening activity put in the intent under PREVIOUS_VIEW_KEY. A
            // null intent or a missing extra leaves PreviousViewKey null.
            PreviousViewKey = intent?.GetStringExtra(DRADETOBasicActivity.PREVIOUS_VIEW_KEY);
        }

        public void SetPreviousViewKey(string previousViewKey)
        {
            PreviousViewKey = previousViewKey;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Called before the view exists, so the subclass can only attach itself to the
            // presenter here; view work belongs in AssingViews.
            AssingPresenterView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(GetFragmentLayout(), container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Order matters: views are bound, then texts applied, then the presenter's OnCreate
            // runs, so the presenter finds views ready to fill.
            AssingViews(view);
            ApplyTranslates();
            ((dynamic)presenter)?.OnCreate();
        }

        public override void OnResume()
        {
            base.OnResume();
            ((dynamic)presenter)?.OnResume();
        }

        /// <summary>
        /// The presenter hears OnDestroy before the base fragment tears down.
        /// </summary>
        public override void OnDestroy()
        {
            ((dynamic)presenter)?.OnDestroy();
            base.OnDestroy();
        }

        protected string GetLocalizedString(string key)
        {
            return key.GetLocalizedString();
        }

        /// <summary>
        /// Static form for callers holding only a Fragment. It forwards every argument to the
        /// fragment extension, so both forms show the same dialog.
        /// </summary>
        protected static void CreateAndShowSimpleDialog(Fragment fragment, string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type, Action btnCloseAction = null, bool openLinkOnWebview = false, string btnActionAccessibilityLabel = null)
        {
            fragment.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnCloseAction, openLinkOnWebview, btnActionAccessibilityLabel);
        }

        protected void CreateAndShowSimpleDialog(string title, string description, string btnTitle, Action btnAction = null, DomainConstants.DialogType type = DomainConstants.DialogType.Error, Action btnCloseAction = null, bool openLinkOnWebview = false, string btnActionAccessibilityLabel = null)
        {
            // Named through Extensions on purpose: written as this.CreateAndShowSimpleDialog(...)
            // with these eight arguments, C# would bind it to this instance method, and it would
            // call itself.
            Extensions.CreateAndShowSimpleDialog(this, title, description, btnTitle, btnAction, type, btnCloseAction, openLinkOnWebview, btnActionAccessibilityLabel);
        }

        protected void HideKeyboard()
        {
            var inputMethodManager = (InputMethodManager)Activity?.GetSystemService(Android.Content.Context.InputMethodService);
            // When the fragment is detached, Activity is null, so there is no input manager and
            // nothing is called.
            inputMethodManager?.HideSoftInputFromWindow(View?.WindowToken, HideSoftInputFlags.None);
        }

        public void ShowLoading(int type = 0)
        {
            var loading = Locator.Current.GetService<ILoadingService>();
            // Same as in the dialog base: the shared loading service is pointed at this fragment
            // on every call before it acts.
            loading.SetController(this);
            loading.ShowLoading(type);
        }

        public void HideLoading(int type = 0)
        {
            var loading = Locator.Current.GetService<ILoadingService>();
            loading.SetController(this);
            loading.HideLoading(type);
        }

        public void ShowDialog(string title, string content, string acceptButtonTextId = null, Action acceptButtonAction = null,
            DomainConstants.DialogType dialogtype = DomainConstants.DialogType.Error, Action onDismissAction = null)
        {
            // With no Activity nothing is shown. The dialog is otherwise built on the UI thread,
            // so calls from background tasks are fine. A null button text uses the
            // Dialog.OkButton.Text key.
            Activity?.RunOnUiThread(() =>
                this.CreateAndShowSimpleDialog(title, content, acceptButtonTextId ?? "Dialog.OkButton.Text", acceptButtonAction, dialogtype, onDismissAction));
        }

        public void ShowExitDialog(string title, string content, string acceptButtonTextId, string cancelButtonTextId, Action acceptButtonAction,
            DomainConstants.DialogType dialogtype)
        {
            // Builds a two-button dialog on the UI thread; with no Activity nothing happens.
            // Content and both button texts are localization keys resolved here, while title goes
            // to BaseErrorDialog as given.
            Activity?.RunOnUiThread(() =>
            {
                var dialog = new BaseErrorDialog(dialogtype, title);
                // Inflated with a null root, so the root's layout params come only from where
                // SetContent places the layout.
                var layout = LayoutInflater.Inflate(Resource.Layout.error_dialog_view_with_cancel, null);
                var descriptionText = layout.FindViewById<TextView>(Resource.Id.descriptionTextView);
                var acceptBtn = layout.FindViewById<Button>(Resource.Id.accept_button);
                var cancelBtn = layout.FindViewById<Button>(Resource.Id.cancel_button);

                // Accept closes the dialog first and then runs the action; with a null action it
                // only closes.
                acceptBtn.Click += (e, o) =>
                {
                    dialog.Dismiss();
                    acceptButtonAction?.Invoke();
                };
                cancelBtn.Click += (e, o) => dialog.Dismiss();

                descriptionText.Text = content.GetLocalizedString();
                acceptBtn.Text = acceptButtonTextId.GetLocalizedString();
                cancelBtn.Text = cancelButtonTextId.GetLocalizedString();

                dialog.SetContent(layout);
                // Shown under the tag exit_dialog through the fragment's FragmentManager in a new
                // transaction.
                dialog.Show(FragmentManager.BeginTransaction(), "exit_dialog");
            });
        }
    }
}
