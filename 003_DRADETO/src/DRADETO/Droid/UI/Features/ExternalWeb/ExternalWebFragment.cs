/*
 * Hosts an external-link flow with no views of its own: the URL given to NewInstance is passed to
 * the presenter when the view is assigned, and when the presenter calls OpenUrl the fragment asks
 * the user to confirm leaving. Continue dismisses the dialog and lets the presenter open the URL;
 * cancel dismisses it and closes through the presenter.
 */
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain;
using Android.Views;
using DRADETO.Presentation.UI.Features.ExternalWeb;
using Presentation.UI.Base;
using Android.OS;
using Android.Widget;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.ExternalWeb
{
    public class ExternalWebFragment : DRADETOBaseFragment<ExternalWebPresenter>, ExternalWebUI
    {
        string url;
        /// <summary>
        /// Kept in a field so the button handlers can dismiss the dialog they belong to.
        /// </summary>
        BaseErrorDialog dialog;

        public void SetData(string url)
        {
            this.url = url;
        }

        public static ExternalWebFragment NewInstance(string url)
        {
            var instance = new ExternalWebFragment();
            instance.SetData(url);
            return instance;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
            // Hands the stored URL over right after the view is set; url is whatever NewInstance
            // received, possibly empty.
            presenter.SetUrl(url);
        }

        protected override void AssingViews(View view)
        {
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.layout_external_web;
        }

        private void ShowExitDialog()
        {
            // Each call replaces the dialog field with a new instance, shown in a fresh
            // transaction under the tag webview_dialog.
            dialog = new BaseErrorDialog(DomainConstants.DialogType.WEBVIEWCONFIRM, "Webview.Dialog.Title.Text", null, true);
            var view = LayoutInflater.Inflate(Resource.Layout.dialog_webview_leaving, null);
            var description = view.FindViewById<TextView>(Resource.Id.tv_confirm_dialog_description);
            var btnContinue = view.FindViewById<Button>(Resource.Id.btn_dialog_continue);
            var btnCancel = view.FindViewById<Button>(Resource.Id.btn_dialog_cancel);

            btnContinue.Click += (e, o) => {
                dialog.Dismiss();
                presenter.OpenExternalUrl();
            };

            btnCancel.Click += (e, o) => {
                dialog.Dismiss();
                presenter.Close();
            };

            description.Text = "Webview.Dialog.Description.Text".GetLocalizedString();
            btnContinue.Text = "Webview.Dialog.Continue.Text".GetLocalizedString();
            btnCancel.Text = "Webview.Dialog.Cancel.Text".GetLocalizedString();
            dialog.SetContent(view);

            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "webview_dialog");
        }     

        /// <summary>
        /// Replaces the stored URL with the given one, then shows the leave-confirmation dialog.
        /// </summary>
        public void OpenUrl(string url)
        {
            this.url = url;
            ShowExitDialog();
        }
    }
}
