/*
 * Drives the digital-certificate screen as the view half of a presenter pair: the presenter pushes
 * state in through SetCertificates, ShowPasswordScreen and the Show…Dialog methods, and every
 * button wired in AssingViews calls back into the presenter. The layout holds three panels: the
 * certificate list, the empty state and the password entry. SetCertificates and ShowPasswordScreen
 * each leave exactly one of these panels visible. ShowPasswordScreen keeps the chosen file's bytes
 * in a field until the install button sends them to the presenter with the typed password.
 * SetFromLogin and SetPreviousViewKey only store values that are read later, so they must be
 * called before SetCertificates or the biometry dialogs for those calls to see them.
 */
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.UI.Features.DigitalCertificates;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using Presentation.UI.Base;
using AndroidX.RecyclerView.Widget;
using System.Linq;
using DRADETO.Droid.Utils;
using AndroidX.Core.Text;
using DRADETO.Domain.Model.DigitalCertificates;
using DRADETO.Domain.Localization;
using DRADETO.Domain;
using DRADETO.Droid.UI.Controls;

namespace DRADETO.Droid.UI.Features.DigitalCertificates
{
    public class DigitalCertificatesFragment : DRADETOBaseFragment<DigitalCertificatesPresenter>, DigitalCertificatesUI
    {
        private ImageView closeBtn;
        private TextView title;
        private TextView description;
        private LinearLayout noCertificatesView;
        private Button tooltipInfoButton;
        private Button getCertificateBtn;
        private LinearLayout certificatePasswordView;
        private TextView passwordTitle;
        private TextView passwordText;
        private ImageButton visiblePasswordImageButton;
        private Button installCertificateBtn;
        private Button cancelPasswordBtn;
        private LinearLayout certificateListView;
        private RecyclerView recyclerView;
        private Button addCertificateBtn;

        /// <summary>
        /// Replaced with a new instance on every non-empty SetCertificates call, and the click
        /// handlers are attached to each new instance. It stays at its previous value when the list
        /// turns out to be empty.
        /// </summary>
        private DigitalCertificatesAdapter adapter;

        /// <summary>
        /// Bytes handed over by the most recent ShowPasswordScreen call. The install click sends
        /// whatever is stored here, which is null until ShowPasswordScreen has run once.
        /// </summary>
        private byte[] actualFile;
        /// <summary>
        /// True while the password is shown as plain text. It starts false, which matches the
        /// masked field and the "show password" description chosen in ApplyTranslates.
        /// </summary>
        private bool visiblePassword;

        /// <summary>
        /// Read only by SetCertificates, where it picks the list description meant for arrival from
        /// the login flow.
        /// </summary>
        private bool fromLogin;
        /// <summary>
        /// Treated as a localization key. Its translated text is inserted into the retry button of
        /// the two biometry dialogs.
        /// </summary>
        private string previousKey;

        internal static DigitalCertificatesFragment NewInstance() => new DigitalCertificatesFragment();

        /// <summary>
        /// Connects the base class's presenter to this fragment so that presenter calls can reach
        /// the UI methods below.
        /// </summary>
        protected override void AssingPresenterView()
        {
            this.presenter.View = this;
        }

        protected override int GetFragmentLayout() => Resource.Layout.common_generic_features_digital_certificates_view;

        protected override void AssingViews(View view)
        {
            closeBtn = view.FindViewById<ImageView>(Resource.Id.close_digital_certificates_btn);
            title = view.FindViewById<TextView>(Resource.Id.title);
            description = view.FindViewById<TextView>(Resource.Id.description);

            noCertificatesView = view.FindViewById<LinearLayout>(Resource.Id.no_certificates_view);
            tooltipInfoButton = view.FindViewById<Button>(Resource.Id.button_tooltip_info);
            getCertificateBtn = view.FindViewById<Button>(Resource.Id.get_certificate_btn);

            certificatePasswordView = view.FindViewById<LinearLayout>(Resource.Id.certificate_password_view);
            passwordTitle = view.FindViewById<TextView>(Resource.Id.password_title);
            passwordText = view.FindViewById<TextView>(Resource.Id.password_text);
            visiblePasswordImageButton = view.FindViewById<ImageButton>(Resource.Id.button_visible_password);
            installCertificateBtn = view.FindViewById<Button>(Resource.Id.button_install_certificate);
            cancelPasswordBtn = view.FindViewById<Button>(Resource.Id.button_cancel_password);

            certificateListView = view.FindViewById<LinearLayout>(Resource.Id.certificate_list_view);
            this.recyclerView = view.FindViewById<RecyclerView>(Resource.Id.certificate_recycler_view);
            addCertificateBtn = view.FindViewById<Button>(Resource.Id.add_certificate_btn);

            closeBtn.Click += (o, e) => presenter.BackClicked();
            // The empty-state button and the list panel's add button trigger the same presenter
            // action, so either panel can start adding a certificate.
            getCertificateBtn.Click += (o, e) => presenter.AddCertificateClicked();
            addCertificateBtn.Click += (o, e) => presenter.AddCertificateClicked();

            // Cancel does not switch panels here. It only calls GetCertsAsync, so the screen
            // changes only when the presenter next calls a state method such as SetCertificates.
            cancelPasswordBtn.Click += (o, e) => presenter.GetCertsAsync();

            visiblePasswordImageButton.Click += (o, e) =>
            {
                visiblePassword = !visiblePassword;

                // A null TransformationMethod shows the text as typed, while a fresh
                // PasswordTransformationMethod masks it. Two taps therefore return the field to
                // masked.
                passwordText.TransformationMethod = visiblePassword ? null : new PasswordTransformationMethod();

                // The description names the action the next tap will perform: while the password
                // is visible the button offers to hide it.
                visiblePasswordImageButton.ContentDescription = visiblePassword ? "DigitalCertificates.HidePassword.AccessibilityText".GetLocalizedString() : "DigitalCertificates.ShowPassword.AccessibilityText".GetLocalizedString();
            };

            tooltipInfoButton.Click += (o, e) => presenter.OpenMoreInfoWeb();

            // The handler is async, so the field is cleared and masked only after the awaited
            // GetCertificate finishes. Until then the typed password stays in the field.
            installCertificateBtn.Click += async (o, e) =>
            {
                await presenter.GetCertificate(actualFile, passwordText.Text);

                passwordText.Text = string.Empty;
                // Restores masking so the next password entry starts hidden, in step with
                // visiblePassword being set to false.
                passwordText.TransformationMethod = new PasswordTransformationMethod();
                visiblePassword = false;
            };

            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            // Base translations are applied first, then this screen's texts. The description set
            // here is the empty-state text, which SetCertificates and ShowPasswordScreen overwrite
            // later.
            base.ApplyTranslates();

            title.Text = "DigitalCertificates.Title.Text".GetLocalizedString();
            closeBtn.ContentDescription = "DigitalCertificates.CloseButton.AccessibilityText".GetLocalizedString();

            description.Text = "DigitalCertificates.NoCertificatesDescription.Text".GetLocalizedString();
            addCertificateBtn.Text = "DigitalCertificates.AddCertificateBtn.Text".GetLocalizedString();
            tooltipInfoButton.Text = "DigitalCertificates.InfoTooltip.Text".GetLocalizedString();
            getCertificateBtn.Text = "DigitalCertificates.SelectBtn.Text".GetLocalizedString();

            passwordTitle.Text = "DigitalCertificates.PasswordTitle.Text".GetLocalizedString();
            passwordText.Hint = "DigitalCertificates.PasswordText.Hint".GetLocalizedString();
            installCertificateBtn.Text = "DigitalCertificates.InstallCertificateBtn.Text".GetLocalizedString();
            cancelPasswordBtn.Text = "DigitalCertificates.CancelCertificateBtn.Text".GetLocalizedString();

            // Picks the description from the current visiblePassword value, so re-applying
            // translations while the password is visible still reads "hide".
            visiblePasswordImageButton.ContentDescription = visiblePassword ? "DigitalCertificates.HidePassword.AccessibilityText".GetLocalizedString() : "DigitalCertificates.ShowPassword.AccessibilityText".GetLocalizedString();
        }

        public void SetFromLogin(bool fromLogin)
        {
            // Must be set before SetCertificates runs, because the flag is read only when the list
            // description is built.
            this.fromLogin = fromLogin;
        }

        public void SetPreviousViewKey(string key)
        {
            // Stored unchanged. Both biometry dialogs look this value up as a localization key.
            previousKey = key;
        }

        public void SetCertificates(System.Collections.Generic.IEnumerable<CertInfo> certificates)
        {
            // Resets the title because ShowPasswordScreen replaces it with the password title, and
            // returning to the list must restore it.
            title.Text = "DigitalCertificates.Title.Text".GetLocalizedString();

            // A null sequence and an empty sequence both lead to the empty-state panel. The
            // sequence is enumerated once by Any and again by ToList.
            if (certificates != null && certificates.Any())
            {
                // ToList gives the adapter an indexable snapshot, so later changes to the source
                // sequence do not reach the list.
                adapter = new DigitalCertificatesAdapter(certificates.ToList());

                adapter.DeleteCertClicked += (o, info) =>
                {
                    presenter.DeleteCertificateClicked(info);
                };

                adapter.CertClicked += async (o, info) =>
                {
                    await presenter.SelectedCertificate(info);
                };

                // A new layout manager and the new adapter are attached on every call, which
                // replaces whatever list was shown before.
                recyclerView.SetLayoutManager(new LinearLayoutManager(Context));
                recyclerView.SetAdapter(adapter);

                certificateListView.Visibility = ViewStates.Visible;
                noCertificatesView.Visibility = ViewStates.Gone;
                certificatePasswordView.Visibility = ViewStates.Gone;

                // Legacy-mode HtmlCompat parses markup in the localized text, so tags render as
                // formatting instead of appearing literally. fromLogin chooses between the two
                // description keys.
                description.TextFormatted = HtmlCompat.FromHtml(fromLogin ? "DigitalCertificates.CertificateListDescriptionFromLogin.Text".GetLocalizedString() : "DigitalCertificates.CertificateListDescription.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeLegacy);
            }
            else
            {
                // The empty state uses plain Text instead of HTML, which matches the value
                // ApplyTranslates sets.
                description.Text = "DigitalCertificates.NoCertificatesDescription.Text".GetLocalizedString();

                certificateListView.Visibility = ViewStates.Gone;
                noCertificatesView.Visibility = ViewStates.Visible;
                certificatePasswordView.Visibility = ViewStates.Gone;
            }
        }

        public void ShowPasswordScreen(byte[] file)
        {
            title.Text = "DigitalCertificates.EnterPassword.Title.Text".GetLocalizedString();
            // Kept until the install button reads it. A later call replaces the stored bytes.
            actualFile = file;

            description.Text = "DigitalCertificates.PasswordDescription.Text".GetLocalizedString();

            certificateListView.Visibility = ViewStates.Gone;
            noCertificatesView.Visibility = ViewStates.Gone;
            certificatePasswordView.Visibility = ViewStates.Visible;

            // Clears any text left from an earlier attempt, so each file starts with an empty
            // password.
            passwordText.Text = string.Empty;
        }

        public void ShowDialog(string title, string description, string btnTitle, System.Action btnAction, DomainConstants.DialogType type)
        {
            // Delegates to the shared dialog helper. The null and false arguments are passed
            // through unchanged, and the fixed key gives the continue button its accessibility
            // text.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, null, false, "DigitalCertificates.DialogInstallOK.ContinueBtn.AccessibilityText");
        }

        public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, System.Action btnAction, DomainConstants.DialogType type, bool recharge = true)
        {
            // With recharge true, both the dialog's own callback and the cancel button call
            // GetCertsAsync. With recharge false, the dialog gets no callback and cancel only
            // dismisses.
            var dialog = new BaseErrorDialog(type, title, recharge ? presenter.GetCertsAsync : null, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_2_button_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);

            // Dismisses the dialog first and then runs the caller's action, so the action runs
            // with the dialog already closed.
            btnOpciton.Click += (o, e) =>
            {
                dialog.Dismiss();
                btnAction();
            };

            btnCancelOpcion.Click += (o, e) =>
            {
                dialog.Dismiss();

                if (recharge)
                {
                    presenter.GetCertsAsync();
                }
            };

            // description, btnTitle and btnCancel are treated as localization keys and translated
            // here, so callers pass keys rather than display text.
            titleDescriptionText.Text = description.GetLocalizedString();
            btnOpciton.Text = btnTitle.GetLocalizedString();
            btnCancelOpcion.Text = btnCancel.GetLocalizedString();

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            // The transaction is passed straight to Show under the tag "webview_dialog", which is
            // used only by this dialog.
            dialog.Show(transaction, "webview_dialog");
        }

        public void ShowInstallationErrorDialog()
        {
            // Type10 dialog. Its callback and the cancel button both call GetCertsAsync, while
            // retry calls RetryOnErrorDialogClicked instead. The title is passed as a key string.
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Type10, "DigitalCertificates.InstallationError.Title", presenter.GetCertsAsync, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_error_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);
            var tooltipErrorBtn = contentView.FindViewById<TextView>(Resource.Id.button_tooltip_info);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);

            titleDescriptionText.Text = "DigitalCertificates.InstallationError.Text".GetLocalizedString();
            tooltipErrorBtn.Text = "DigitalCertificates.InstallationError.Tooltip.Text".GetLocalizedString();
            btnOpciton.Text = "DigitalCertificates.InstallationError.RetryBtn.Text".GetLocalizedString();
            btnCancelOpcion.Text = "DigitalCertificates.InstallationError.CancelBtn.Text".GetLocalizedString();

            // The tooltip opens the same more-info page as the tooltip button on the main screen.
            tooltipErrorBtn.Click += (o, e) => presenter.OpenMoreInfoWeb();

            btnOpciton.Click += (o, e) =>
            {
                // Dismissing before calling the presenter means any dialog the retry opens is not
                // stacked on this one.
                dialog.Dismiss();
                presenter.RetryOnErrorDialogClicked();
            };

            btnCancelOpcion.Click += (o, e) =>
            {
                dialog.Dismiss();
                presenter.GetCertsAsync();
            };

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "installation_error_dialog");
        }

        public void ShowNoSupportedCertificateErrorDialog()
        {
            // Has the same structure and button wiring as the installation error dialog, with
            // texts from the IncorrectCertificate keys. It reuses that dialog's tooltip text and
            // its "installation_error_dialog" tag.
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Type10, "DigitalCertificates.IncorrectCertificate.Title", presenter.GetCertsAsync, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_error_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);
            var tooltipErrorBtn = contentView.FindViewById<TextView>(Resource.Id.button_tooltip_info);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);

            titleDescriptionText.Text = "DigitalCertificates.IncorrectCertificate.Text".GetLocalizedString();
            tooltipErrorBtn.Text = "DigitalCertificates.InstallationError.Tooltip.Text".GetLocalizedString();
            btnOpciton.Text = "DigitalCertificates.IncorrectCertificate.RetryBtn.Text".GetLocalizedString();
            btnCancelOpcion.Text = "DigitalCertificates.IncorrectCertificate.CancelBtn.Text".GetLocalizedString();

            tooltipErrorBtn.Click += (o, e) => presenter.OpenMoreInfoWeb();

            btnOpciton.Click += (o, e) =>
            {
                dialog.Dismiss();
                presenter.RetryOnErrorDialogClicked();
            };

            btnCancelOpcion.Click += (o, e) =>
            {
                dialog.Dismiss();
                presenter.GetCertsAsync();
            };

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "installation_error_dialog");
        }

        public void ShowNoBiometryErrorDialog(System.Action btnAction)
        {
            // A one-button dialog: btnAction is given to the dialog as its callback and is also
            // run by the OK button after dismissal.
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Type11, "DigitalCertificates.BiometryDoesNotExists.Title", btnAction, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_error_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);
            var tooltipErrorBtn = contentView.FindViewById<TextView>(Resource.Id.button_tooltip_info);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);

            titleDescriptionText.Text = "DigitalCertificates.BiometryDoesNotExists.Text".GetLocalizedString();
            tooltipErrorBtn.Text = "DigitalCertificates.BiometryDoesNotExists.Tooltip.Text".GetLocalizedString();
            // The localized retry text is used as a format string whose placeholder receives the
            // translated previousKey. For example, if previousKey translates to "Login", that word
            // appears inside the button label.
            btnOpciton.Text = string.Format("DigitalCertificates.BiometryDoesNotExists.RetryBtn.Text".GetLocalizedString(), previousKey.GetLocalizedString());
            // The cancel button is hidden, so OK is the only way out offered in the content.
            btnCancelOpcion.Visibility = ViewStates.Gone;

            tooltipErrorBtn.Click += (o, e) => presenter.OpenMoreInfoWeb();

            btnOpciton.Click += (o, e) =>
            {
                dialog.Dismiss();
                btnAction();
            };

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "installation_error_dialog");
        }

        public void ShowCerticateErrorDialog()
        {
            // A purely informational Type0 dialog: it has no callback, and both buttons only
            // dismiss it.
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Type0, "DigitalCertificates.CertificateError.Title.Text", null, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_error_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);
            var tooltipErrorBtn = contentView.FindViewById<TextView>(Resource.Id.button_tooltip_info);

            titleDescriptionText.Text = "DigitalCertificates.CertificateError.Text".GetLocalizedString();
            btnOpciton.Text = "DigitalCertificates.CertificateError.RetryBtn.Text".GetLocalizedString();
            btnCancelOpcion.Text = "DigitalCertificates.CertificateError.CancelBtn.Text".GetLocalizedString();

            // The tooltip is hidden here, unlike in the other error dialogs, so no more-info link
            // is offered.
            tooltipErrorBtn.Visibility = ViewStates.Gone;

            btnOpciton.Click += (o, e) =>
            {
                dialog.Dismiss();
            };

            btnCancelOpcion.Click += (o, e) =>
            {
                dialog.Dismiss();
            };

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "installation_error_dialog");
        }

        public void ShowNoEnrolledErrorDialog(System.Action btnAction)
        {
            // Mirrors ShowNoBiometryErrorDialog with the BiometryNotEnrolled texts and Type12,
            // including the single OK button and the previousKey placeholder.
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Type12, "DigitalCertificates.BiometryNotEnrolled.Title", btnAction, false, false);

            var contentView = LayoutInflater.Inflate(Resource.Layout.common_generic_component_error_view, null);

            var titleDescriptionText = contentView.FindViewById<TextView>(Resource.Id.title_error);
            var tooltipErrorBtn = contentView.FindViewById<TextView>(Resource.Id.button_tooltip_info);

            var btnOpciton = contentView.FindViewById<Button>(Resource.Id.btn_ok);
            var btnCancelOpcion = contentView.FindViewById<Button>(Resource.Id.btn_cancel);

            titleDescriptionText.Text = "DigitalCertificates.BiometryNotEnrolled.Text".GetLocalizedString();
            tooltipErrorBtn.Text = "DigitalCertificates.BiometryNotEnrolled.Tooltip.Text".GetLocalizedString();
            btnOpciton.Text = string.Format("DigitalCertificates.BiometryNotEnrolled.RetryBtn.Text".GetLocalizedString(), previousKey.GetLocalizedString());
            btnCancelOpcion.Visibility = ViewStates.Gone;

            tooltipErrorBtn.Click += (o, e) => presenter.OpenMoreInfoWeb();

            btnOpciton.Click += (o, e) =>
            {
                dialog.Dismiss();
                btnAction();
            };

            dialog.SetContent(contentView);
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "installation_error_dialog");
        }
    }
}
