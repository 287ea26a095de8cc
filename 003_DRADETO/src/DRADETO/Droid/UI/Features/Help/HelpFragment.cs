/*
 * Shows a help menu with a title, a description, a back control and seven option buttons.
 * AssingViews binds the views from the fragment_help layout and wires each button to the
 * presenter: the back control calls GoBackBtnClicked, and every option button calls OptionSelected
 * with its own HelpOption value. ApplyTranslates fills in every visible label and accessibility
 * description from localization keys. LanguageChanged runs it again, so a language switch relabels
 * the screen in place. The fields are only set once AssingViews has run, so ApplyTranslates must
 * not run before it.
 */
using System;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Help;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Help;
using Android.App;
using Android.Content;
using Java.Lang;
using Exception = System.Exception;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using View = Android.Views.View;
using DRADETO.Domain.Utils;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Droid.UI.Controls;
using ZXing;
using Droid.UI;

namespace DRADETO.Droid.UI.Features.Help
{
    public class HelpFragment : DRADETOBaseFragment<HelpPresenter>, HelpUI
    {
        private TextView title;
        private TextView description;

        /// <summary>
        /// An ImageView used as the back control. Its accessibility text is rebuilt in
        /// ApplyTranslates from the previous view's key, so a screen reader names the screen it
        /// returns to.
        /// </summary>
        private ImageView backButton;

        /// <summary>
        /// There is one button per help option. In AssingViews each one is bound to a distinct
        /// HelpOption, and in ApplyTranslates it gets a visible text key and a separate
        /// accessibility key.
        /// </summary>
        private Button DigitalCertificatesBtn;
        private Button FAQBtn;
        private Button EnquiryFormBtn;
        private Button TechnologicalIncidentsBtn;
        private Button DRADETOCallYouBtn;
        private Button Telephone012Btn;
        private Button FirstStepsGuideBtn;

        /// <summary>
        /// Creates the fragment with no arguments. HelpActivity then configures it through
        /// SetPreviousViewKey before handing it to the base activity.
        /// </summary>
        internal static HelpFragment NewInstance()
        {
            return new HelpFragment();
        }

        /// <summary>
        /// Called through HelpUI when the language changes. It reapplies every localized string on
        /// the views already bound, without inflating them again.
        /// </summary>
        public void LanguageChanged()
        {
            ApplyTranslates();
        }

        /// <summary>
        /// Gives the presenter a reference back to this fragment, so it can drive the screen
        /// through the HelpUI interface.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }
        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_help;
        }

        /// <summary>
        /// Looks up each view in the inflated fragment_help layout and attaches its click handler.
        /// The IDs must exist in that layout; otherwise FindViewById returns null and the following
        /// Click subscription throws.
        /// </summary>
        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.title);
            description = view.FindViewById<TextView>(Resource.Id.descriptionText);

            backButton = view.FindViewById<ImageView>(Resource.Id.back_btn);

            DigitalCertificatesBtn = view.FindViewById<Button>(Resource.Id.HelpDigitalCertificatesBtn);
            FAQBtn = view.FindViewById<Button>(Resource.Id.HelpFAQBtn);
            EnquiryFormBtn = view.FindViewById<Button>(Resource.Id.HelpEnquiryFormBtn);
            TechnologicalIncidentsBtn = view.FindViewById<Button>(Resource.Id.HelpTechnologicalIncidentsBtn);
            DRADETOCallYouBtn = view.FindViewById<Button>(Resource.Id.HelpDRADETOCallYouBtn);
            Telephone012Btn = view.FindViewById<Button>(Resource.Id.HelpTelephone012Btn);
            FirstStepsGuideBtn = view.FindViewById<Button>(Resource.Id.HelpFirstStepsGuideBtn);

            // assign
            backButton.Click += (o, e) =>
            {
                presenter.GoBackBtnClicked();
            };
            // Each option button only reports its HelpOption. Which screen or action follows is
            // left entirely to the presenter's OptionSelected.
            DigitalCertificatesBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.DIGITAL_CERTIFICATES);
            };
            FAQBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.FAQ);
            };
            EnquiryFormBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.ENQUIRY_FORM);
            };
            TechnologicalIncidentsBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.TECHNOLOGICAL_INCIDENTS);
            };
            DRADETOCallYouBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.DRADETO_CALL_YOU);
            };
            Telephone012Btn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.TELEPHONE_012);
            };
            FirstStepsGuideBtn.Click += (e, o) =>
            {
                presenter.OptionSelected(HelpOption.FIRST_STEPS_GUIDE);
            };

            // The title is marked as an accessibility heading and made focusable, so screen-reader
            // users can land on it and jump between headings.
            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;
        }

        /// <summary>
        /// Relies on AssingViews having bound every field. It sets both the visible text and the
        /// ContentDescription of each button, because the accessibility wording uses its own keys.
        /// </summary>
        protected override void ApplyTranslates()
        {
            // The base implementation runs first, and the screen-specific strings are applied
            // after it.
            base.ApplyTranslates();

            title.Text = LocalizationExtension.GetLocalizedString("Help.Title.Text");
            // The accessibility text joins two localized strings with a space: the one looked up
            // with PreviousViewKey, and the generic back-button phrase. With a hypothetical
            // previous-screen string "Home" and a back phrase "back", it reads "Home back".
            backButton.ContentDescription = LocalizationExtension.GetLocalizedString(PreviousViewKey) + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");

            description.Text = LocalizationExtension.GetLocalizedString("Help.Description.Text");

            DigitalCertificatesBtn.Text = LocalizationExtension.GetLocalizedString("Help.DigitalCertificates.Text");
            DigitalCertificatesBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.DigitalCertificates.AccesibilityText");

            FAQBtn.Text = LocalizationExtension.GetLocalizedString("Help.FAQBtn.Text");
            FAQBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.FAQBtn.AccesibilityText");
            
            EnquiryFormBtn.Text = LocalizationExtension.GetLocalizedString("Help.EnquiryFormBtn.Text");
            EnquiryFormBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.EnquiryFormBtn.AccesibilityText");
            
            TechnologicalIncidentsBtn.Text = LocalizationExtension.GetLocalizedString("Help.TechnologicalIncidentsBtn.Text");
            TechnologicalIncidentsBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.TechnologicalIncidentsBtn.AccesibilityText");
            
            DRADETOCallYouBtn.Text = LocalizationExtension.GetLocalizedString("Help.DRADETOCallYouBtn.Text");
            DRADETOCallYouBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.DRADETOCallYouBtn.AccesibilityText");
            
            Telephone012Btn.Text = LocalizationExtension.GetLocalizedString("Help.Telephone012Btn.Text");
            Telephone012Btn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.Telephone012Btn.AccesibilityText");
            
            FirstStepsGuideBtn.Text = LocalizationExtension.GetLocalizedString("Help.FirstStepsGuide.Text");
            FirstStepsGuideBtn.ContentDescription = LocalizationExtension.GetLocalizedString("Help.FirstStepsGuide.AccesibilityText");
        }
    }
}
