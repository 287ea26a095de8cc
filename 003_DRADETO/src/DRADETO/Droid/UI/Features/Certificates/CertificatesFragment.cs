/*
 * Drives the screen where the user picks a certificate type and a language and then requests the
 * certificate. The presenter supplies both option lists through SetCertificateTypes and
 * SetCertificateLanguages, which copy them into Pair lists and preselect the first entry. Tapping
 * either field opens an EditDataOptionsDialog over that Pair list, and the choice it returns
 * replaces the selection and re-evaluates the request button. The button then sends both selected
 * keys to the presenter. AssingViews must run before the Set methods, because those methods write
 * into the TextViews it looks up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using DRADETO.Domain;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Certificates;
using DRADETO.Domain.Model.EditData;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Certificates;
using Java.Lang;

namespace DRADETO.Droid.UI.Features.Certificates
{
    public class CertificatesFragment : DRADETOBaseFragment<CertificatesPresenter>, CertificatesUI
    {
        private ImageView backBtn;
        private TextView title;
        private TextView description;
        private TextView certificatesTypeTitle;
        private TextView certificateTypesText;
        private TextView languageTitle;
        private TextView languageText;
        private TextView moreInfoTitle;
        private ImageButton dropdownMoreInfo;
        private LinearLayout dropdownMoreInfoDetail;
        private TextView moreInfoDescription;
        private TextView administrativeCertificateText;
        private TextView subsidyCertificateText;
        private TextView debtCertificateText;
        private TextView moreInfoFooter;
        private Button getCertificateBtn;

        /// <summary>
        /// Tracks whether the more-info panel is expanded and starts false. The toggle handler
        /// reads it to pick the arrow icon and spoken text, and ApplyTranslates reads it to pick
        /// the spoken text.
        /// </summary>
        private bool isMoreInfoVisible;

        /// <summary>
        /// Built from the presenter's certificate types; stays null until SetCertificateTypes
        /// receives a non-empty list.
        /// </summary>
        private List<Pair> certificateTypesList;
        /// <summary>
        /// Holds the current type choice: either the first list entry picked by default or the Pair
        /// returned by the option dialog.
        /// </summary>
        private Pair selectedCertificateType;

        private List<Pair> certificateLanguagesList;
        private Pair selectedCertificateLanguage;

        internal static CertificatesFragment NewInstance()
        {
            var fragment = new CertificatesFragment();

            return fragment;
        }

        /// <summary>
        /// Registers this fragment as the presenter's view, so the presenter's calls through
        /// CertificatesUI arrive here.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_certificates_view;
        }

        protected override void AssingViews(View view)
        {
            backBtn = view.FindViewById<ImageView>(Resource.Id.back_button);
            title = view.FindViewById<TextView>(Resource.Id.title_textview);
            description = view.FindViewById<TextView>(Resource.Id.description_textview);
            certificatesTypeTitle = view.FindViewById<TextView>(Resource.Id.certificate_type_title);
            certificateTypesText = view.FindViewById<TextView>(Resource.Id.certificate_type);
            languageTitle = view.FindViewById<TextView>(Resource.Id.language_title);
            languageText = view.FindViewById<TextView>(Resource.Id.language);
            moreInfoTitle = view.FindViewById<TextView>(Resource.Id.more_info_text);
            dropdownMoreInfo = view.FindViewById<ImageButton>(Resource.Id.dropdown_more_info);
            dropdownMoreInfoDetail = view.FindViewById<LinearLayout>(Resource.Id.dropdown_more_info_detail);
            moreInfoDescription = view.FindViewById<TextView>(Resource.Id.more_info_description);
            administrativeCertificateText = view.FindViewById<TextView>(Resource.Id.administrative_certificate_info);
            subsidyCertificateText = view.FindViewById<TextView>(Resource.Id.subsidy_certificate_info);
            debtCertificateText = view.FindViewById<TextView>(Resource.Id.debt_certificate_info);
            moreInfoFooter = view.FindViewById<TextView>(Resource.Id.more_info_footer);
            getCertificateBtn = view.FindViewById<Button>(Resource.Id.certificate_btn);

            backBtn.Click += (o, e) =>
            {
                presenter.BackClicked();
            };

            // Flips the panel between Gone and Visible, then derives the icon and accessibility
            // text from the new state, so all three stay in step after each tap.
            dropdownMoreInfo.Click += (e, o) =>
            {
                if(isMoreInfoVisible)
                {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Gone;
                    isMoreInfoVisible = false;
                }
                else
                {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Visible;
                    isMoreInfoVisible = true;
                }

                dropdownMoreInfo.SetImageResource(isMoreInfoVisible ? Resource.Mipmap.iconLeftArrow : Resource.Mipmap.iconRightArrow);
                dropdownMoreInfo.ContentDescription = isMoreInfoVisible
                                                      ? LocalizationExtension.GetLocalizedString("Certificates.MoreInfoVisible.AccessibilityText")
                                                      : LocalizationExtension.GetLocalizedString("Certificates.MoreInfoNoVisible.AccessibilityText");
            };

            // Both fields open the same option dialog, tagged with an EditDataSpinnerOptions value
            // so the returned choice goes to the matching selection.
            certificateTypesText.Click += (o, e) =>
            {
                ShowOptionDialog(EditDataSpinnerOptions.CertificateType, certificateTypesList);
            };

            languageText.Click += (o, e) =>
            {
                ShowOptionDialog(EditDataSpinnerOptions.CertificateLanguage, certificateLanguagesList);
            };

            // Clicks only reach this handler once CheckGetCertificateButton has enabled the
            // button, and that requires both selections to be non-null.
            getCertificateBtn.Click += (e, o) =>
            {
                presenter.GoToCertificateDetail(selectedCertificateType.Key, selectedCertificateLanguage.Key);
            };

            // Starts disabled. The defaults picked by the Set methods do not enable it; only a
            // choice made through ShowOptionDialog does.
            getCertificateBtn.Enabled = false;
            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = LocalizationExtension.GetLocalizedString("Certificates.Title.Text");

            // The spoken back label is the localized text for PreviousViewKey, followed by a space
            // and the generic back-button text.
            backBtn.ContentDescription = LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");

            description.Text = LocalizationExtension.GetLocalizedString("Certificates.Description.Text");

            certificatesTypeTitle.Text = LocalizationExtension.GetLocalizedString("Certificates.CertificateType.Text");

            languageTitle.Text = LocalizationExtension.GetLocalizedString("Certificates.Language.Text");

            moreInfoTitle.Text = LocalizationExtension.GetLocalizedString("Certificates.MoreInfo.Title.Text");

            moreInfoDescription.Text = LocalizationExtension.GetLocalizedString("Certificates.MoreInfo.Description.Text");

            administrativeCertificateText.Text = LocalizationExtension.GetLocalizedString("Certificates.AdministrativeCertificate.Text");

            subsidyCertificateText.Text = LocalizationExtension.GetLocalizedString("Certificates.SubsidyCertificate.Text");

            debtCertificateText.Text = LocalizationExtension.GetLocalizedString("Certificates.DebtCertificate.Text");

            string[] textList;

            textList = LocalizationExtension.GetLocalizedString("Certificates.MoreInfo.Footer.Text").Split("http");
            string footerText = textList[0];
            for (var i = 1; i < textList.Length; i++)
            {
                footerText += $"{DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL}{"http"}" + textList[i];
            }

            // Compact HTML parsing turns the anchors into link spans, and LinkMovementMethod makes
            // them respond to taps.
            moreInfoFooter.TextFormatted = HtmlCompat.FromHtml(footerText, HtmlCompat.FromHtmlModeCompact);
            moreInfoFooter.MovementMethod = LinkMovementMethod.Instance;

            getCertificateBtn.Text = LocalizationExtension.GetLocalizedString("Certificates.GetCertificate.Button.Text");
            getCertificateBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Certificates.GetCertificate.Button.AccessibilityText");

            // Re-derived from isMoreInfoVisible so that a re-translation keeps the toggle's spoken
            // state correct.
            dropdownMoreInfo.ContentDescription = isMoreInfoVisible
                                                      ? LocalizationExtension.GetLocalizedString("Certificates.MoreInfoVisible.AccessibilityText")
                                                      : LocalizationExtension.GetLocalizedString("Certificates.MoreInfoNoVisible.AccessibilityText");
        }

        /// <summary>
        /// Converts each CertificateType into a Pair of Id and Label in input order, so the dialog
        /// entries and the default selection follow the presenter's ordering.
        /// </summary>
        public void SetCertificateTypes(List<CertificateType> certificateTypes)
        {
            // An empty list leaves the previous options and selection untouched.
            if(certificateTypes.Any())
            {
                certificateTypesList = new List<Pair>();

                foreach (var certificateType in certificateTypes)
                {
                    certificateTypesList.Add(new Pair() { Key = certificateType.Id, Value = certificateType.Label });
                }

                // An existing selection survives a reload, even when the new list has no matching
                // entry; only the first load defaults to index 0.
                selectedCertificateType = selectedCertificateType == null ? certificateTypesList[0] : selectedCertificateType;
                certificateTypesText.Text = selectedCertificateType.Value;
            }
        }

        public void SetCertificateLanguages(List<CertificateLanguage> certificateLanguages)
        {
            // Follows the same rules as SetCertificateTypes: empty input changes nothing, and an
            // earlier language choice is kept.
            if (certificateLanguages.Any())
            {
                certificateLanguagesList = new List<Pair>();

                foreach (var certificateLanguage in certificateLanguages)
                {
                    certificateLanguagesList.Add(new Pair() { Key = certificateLanguage.Id, Value = certificateLanguage.Label });
                }

                selectedCertificateLanguage = selectedCertificateLanguage == null ? certificateLanguagesList[0] : selectedCertificateLanguage;
                languageText.Text = selectedCertificateLanguage.Value;
            }
        }

        private void CheckGetCertificateButton()
        {
            // A key of "-1" counts as no choice, so the button is disabled whenever either
            // selection is missing or carries that key.
            if (selectedCertificateLanguage == null || selectedCertificateType == null || selectedCertificateLanguage.Key == "-1" || selectedCertificateType.Key == "-1")
            {
                getCertificateBtn.Enabled = false;
            }
            else
            {
                getCertificateBtn.Enabled = true;
            }
        }

        public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DomainConstants.DialogType type)
        {
            // Uses its own layout with accept and cancel buttons. The title goes to the dialog as
            // given, while the description and both button labels are looked up as localization
            // keys. Accept dismisses the dialog and then runs btnAction; cancel only dismisses it.
            var dialog = new BaseErrorDialog(DialogType.Info, title);
            var layout = LayoutInflater.Inflate(Resource.Layout.error_dialog_view_with_cancel, null);
            var descriptionText = layout.FindViewById<TextView>(Resource.Id.descriptionTextView);
            var acceptBtn = layout.FindViewById<Button>(Resource.Id.accept_button);
            var cancelBtn = layout.FindViewById<Button>(Resource.Id.cancel_button);

            acceptBtn.Click += (e, o) =>
            {
                dialog.Dismiss();
                btnAction();
            };

            cancelBtn.Click += (e, o) =>
            {
                dialog.Dismiss();
            };

            descriptionText.Text = LocalizationExtension.GetLocalizedString(description);
            acceptBtn.Text = LocalizationExtension.GetLocalizedString(btnTitle);
            cancelBtn.Text = LocalizationExtension.GetLocalizedString(btnCancel);

            dialog.SetContent(layout);

            // This dialog is shown through FragmentManager under the tag "webview_dialog", while
            // option dialogs use the activity's SupportFragmentManager.
            var transaction = FragmentManager.BeginTransaction();

            dialog.Show(transaction, "webview_dialog");
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            Extensions.CreateAndShowSimpleDialog(this, title, description, btnTitle, btnAction, type, null, false, null);
        }

        private void ShowOptionDialog(EditDataSpinnerOptions optionType, List<Pair> options)
        {
            var dialog = new EditDataOptionsDialog(optionType, options);

            // The Pair from Continue replaces the selection for whichever field optionType names
            // and updates that field's text, then CheckGetCertificateButton re-runs. Other option
            // types change nothing but still re-check the button.
            dialog.Continue += async (object e, Pair o) =>
            {
                dialog.Dismiss();

                switch (optionType)
                {
                    case EditDataSpinnerOptions.CertificateType:
                        selectedCertificateType = o;
                        certificateTypesText.Text = selectedCertificateType.Value;
                        break;
                    case EditDataSpinnerOptions.CertificateLanguage:
                        selectedCertificateLanguage = o;
                        languageText.Text = selectedCertificateLanguage.Value;
                        break;
                }

                CheckGetCertificateButton();
            };

            // The hosting Context must be a global::Droid.UI.BasicActivity that is also a
            // FragmentActivity; any other host makes these casts throw InvalidCastException.
            var transaction = ((AndroidX.Fragment.App.FragmentActivity)((global::Droid.UI.BasicActivity)Context)).SupportFragmentManager.BeginTransaction();

            dialog.Show(transaction, "edit data option dialog");
        }
    }
}
