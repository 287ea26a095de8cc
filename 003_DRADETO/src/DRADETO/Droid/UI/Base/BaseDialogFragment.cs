/*
 * Base of the screens shown as full-screen dialogs: like DRADETOBaseFragment, it resolves its
 * presenter from the locator, inflates GetFragmentLayout, binds the views, applies the texts and
 * forwards OnCreate, OnResume and OnDestroy to the presenter.
 */
using System;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using BasePresentation.Services;
using DRADETO.Domain;
using DRADETO.Droid.Utils;
using ServiceLocator;

namespace Droid.UI
{
    public abstract class BaseDialogFragment<TPresenter> : DialogFragment
        where TPresenter : class
    {
        /// <summary>
        /// Resolved once in the constructor. The lifecycle calls below reach it through dynamic, so
        /// a presenter type lacking OnCreate, OnResume or OnDestroy fails only at run time.
        /// </summary>
        protected TPresenter presenter;

        protected BaseDialogFragment()
        {
            presenter = Locator.Current.GetService<TPresenter>();
        }

        protected abstract void AssingPresenterView();

        protected abstract void AssingViews(View view);

        protected abstract int GetFragmentLayout();

        protected virtual void ApplyTranslates()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Runs before OnCreateView, so the subclass can hand itself to the presenter here but
            // cannot touch views yet.
            AssingPresenterView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(GetFragmentLayout(), container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            AssingViews(view);
            // Views are bound and texts applied before the presenter's OnCreate, so the presenter
            // can update the bound views at once.
            ApplyTranslates();
            ((dynamic)presenter)?.OnCreate();
        }

        public override void OnResume()
        {
            base.OnResume();
            ((dynamic)presenter)?.OnResume();
        }

        /// <summary>
        /// The presenter is told first, while the fragment has not yet finished being destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            ((dynamic)presenter)?.OnDestroy();
            base.OnDestroy();
        }

        public void ShowLoading(int type = 0)
        {
            var loading = Locator.Current.GetService<ILoadingService>();
            // The loading service is shared, so it is pointed at this dialog on every call before
            // it shows; type passes through unchanged.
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
            // When the dialog is detached, Activity is null and nothing is shown. Otherwise the
            // dialog is built on the UI thread, so callers on background tasks can use it. A null
            // button text falls back to the Dialog.OkButton.Text key.
            Activity?.RunOnUiThread(() =>
                this.CreateAndShowSimpleDialog(title, content, acceptButtonTextId ?? "Dialog.OkButton.Text", acceptButtonAction, dialogtype, onDismissAction));
        }

        public void ShowExitDialog(string title, string content, string acceptButtonTextId, string cancelButtonTextId, Action acceptButtonAction,
            DomainConstants.DialogType dialogtype)
        {
            // Shown as the plain one-button dialog running acceptButtonAction; no dismiss action
            // is passed.
            ShowDialog(title, content, acceptButtonTextId, acceptButtonAction, dialogtype);
        }
    }
}
