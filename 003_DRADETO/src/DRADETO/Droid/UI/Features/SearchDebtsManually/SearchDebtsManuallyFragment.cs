/*
 * Lets the user look up a debt either by reference (reference, client identification, amount) or
 * by receipt (receipt number, NIF, amount), while the presenter handles navigation and decides
 * when the inputs are complete. AssingViews wires every control. Radio taps go to
 * ChangeSearchMode, which stores searchBy and shows one form. Each field's TextChanged runs its
 * own validator. The validators and the mode switch all end in CheckFields, which enables or
 * disables the search button from the presenter's answer. GetSearchBy and GetDebtInfo expose the
 * chosen mode and the typed values through the SearchDebtsManuallyUI contract, and ShowDialog
 * shows dialogs on request.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.ScanCodeHelp;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.SearchDebtsManually;
using DRADETO.Domain.Utils;
using DRADETO.Domain;
using Android.Text.Method;
using Android.Provider;
using static DRADETO.Domain.DomainConstants;

namespace DRADETO.Droid.UI.Features.SearchDebtsManually
{
    /// <summary>
    /// Search Debts Manually Fragment.
    /// </summary>
    public class SearchDebtsManuallyFragment : DRADETOBaseFragment<SearchDebtsManuallyPresenter>, SearchDebtsManuallyUI
    {
        private ImageButton backBtn;
        private Button prevBtn;

        private TextView title;

        private TextView description;

        private TextView referenceTitleText;

        private TextView receiptTitleText;

        private TextView referenceText;

        private TextView idText;

        private TextView importReferenceText;

        private TextView receiptText;

        private TextView nifText;

        private TextView importReceiptText;

        private RadioButton referenceBtn;

        private RadioButton receiptBtn;

        private LinearLayout referenceLayout;

        private LinearLayout receiptLayout;

        private EditText referenceEditText;

        private EditText idEditText;

        private EditText importReferenceEditText;

        private EditText receiptEditText;

        private EditText nifEditText;

        private EditText importReceiptEditText;

        private Button helpButton, searchBtn;

        private LinearLayout referenceError, identificationError, importError, receiptError, nifError,
            importReceiptError;

        private TextView referenceErrorText, identificationErrorText, importErrorText, receiptErrorText, nifErrorText,
            importReceiptErrorText;

        /// <summary>
        /// Holds the reference and receipt radio buttons, added in that order in AssingViews.
        /// </summary>
        private List<RadioButton> radioBtns = new List<RadioButton>();

        /// <summary>
        /// Current search mode. It stays NONE until a radio button is tapped, so neither form is
        /// shown before then.
        /// </summary>
        private SearchBy searchBy = SearchBy.NONE;

        internal static SearchDebtsManuallyFragment NewInstance() => new SearchDebtsManuallyFragment();

        /// <summary>
        /// Hands this fragment to the presenter as its view; the handlers wired in AssingViews
        /// forward user actions to that presenter.
        /// </summary>
        protected override void AssingPresenterView()
        {
            this.presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_SearchDebtsManually;
        }

        /// <summary>
        /// Looks up every control, sets the starting state and attaches the handlers. The error
        /// layouts' visibility is not set here, so before any typing they appear as the layout file
        /// declares them.
        /// </summary>
        protected override void AssingViews(View view)
        {
            backBtn = view.FindViewById<ImageButton>(Resource.Id.backBtn);
            title = view.FindViewById<TextView>(Resource.Id.HeaderMandatoryTitle);
            description = view.FindViewById<TextView>(Resource.Id.Description);
            helpButton = view.FindViewById<Button>(Resource.Id.btn_Help);
            referenceBtn = view.FindViewById<RadioButton>(Resource.Id.btn_Referencia);
            receiptBtn = view.FindViewById<RadioButton>(Resource.Id.btn_Recibo);
            referenceLayout = view.FindViewById<LinearLayout>(Resource.Id.Referencia);
            receiptLayout = view.FindViewById<LinearLayout>(Resource.Id.Recibo);
            referenceTitleText = view.FindViewById<TextView>(Resource.Id.TitleReferencia);
            receiptTitleText = view.FindViewById<TextView>(Resource.Id.TitleRecibo);
            referenceText = view.FindViewById<TextView>(Resource.Id.ReferenciaText);
            idText = view.FindViewById<TextView>(Resource.Id.IdentificacionCliente);
            importReferenceText = view.FindViewById<TextView>(Resource.Id.ImporteReferencia);
            referenceEditText = view.FindViewById<EditText>(Resource.Id.ReferenciaEditText);
            idEditText = view.FindViewById<EditText>(Resource.Id.IDentificacionEditText);
            importReferenceEditText = view.FindViewById<EditText>(Resource.Id.ImporteEditText);
            receiptText = view.FindViewById<TextView>(Resource.Id.ReciboText);
            nifText = view.FindViewById<TextView>(Resource.Id.NIFText);
            importReceiptText = view.FindViewById<TextView>(Resource.Id.ImporteRecibo);
            receiptEditText = view.FindViewById<EditText>(Resource.Id.ReciboEditText);
            nifEditText = view.FindViewById<EditText>(Resource.Id.NifEditText);
            importReceiptEditText = view.FindViewById<EditText>(Resource.Id.ImporteReciboEditText);
            searchBtn = view.FindViewById<Button>(Resource.Id.btn_Buscar);
            referenceError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorReferencia);
            referenceErrorText = view.FindViewById<TextView>(Resource.Id.txtError);
            identificationError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorIdentificacionCliente);
            identificationErrorText = view.FindViewById<TextView>(Resource.Id.txtErrorIdentificacionCliente);
            importError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorImporte);
            importErrorText = view.FindViewById<TextView>(Resource.Id.txtErrorImporte);
            receiptError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorCodigoBarras);
            receiptErrorText = view.FindViewById<TextView>(Resource.Id.txtErrorCodigoBarras);
            nifError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorNIF);
            nifErrorText = view.FindViewById<TextView>(Resource.Id.txtErrorNif);
            importReceiptError = view.FindViewById<LinearLayout>(Resource.Id.LayoutErrorImporteRecibo);
            importReceiptErrorText = view.FindViewById<TextView>(Resource.Id.txtErrorImporteRecibo);

            // Both forms start hidden and search starts disabled, which matches searchBy being
            // NONE; the first radio tap reveals one form.
            referenceLayout.Visibility = ViewStates.Gone;
            receiptLayout.Visibility = ViewStates.Gone;
            searchBtn.Enabled = false;

            this.radioBtns.Add(referenceBtn);
            this.radioBtns.Add(receiptBtn);

            // Back, help and search only forward to the presenter; the fragment itself does not
            // navigate or search.
            this.backBtn.Click += delegate { presenter.GoBack(); };
            this.helpButton.Click += delegate { this.presenter.HelpClicked(); };
            this.searchBtn.Click += delegate { this.presenter.NextBtnClicked(); };
            this.referenceBtn.Click += delegate { this.ChangeSearchMode(SearchBy.REFERENCE); };
            this.receiptBtn.Click += delegate { this.ChangeSearchMode(SearchBy.RECEIPT); };
            // Each field is revalidated on every text change. Because validation is tied to text
            // changes, a field's error only appears once its text changes; for example, typing "5"
            // and then deleting it shows the required-field error.
            referenceEditText.TextChanged += (o, e) => { ReferenceEditTextValidation();};
            idEditText.TextChanged += (o, e) => { IdEditTextValidation(); };
            importReferenceEditText.TextChanged += (o, e) => { ImportReferenceEditTextValidation(); };
            receiptEditText.TextChanged += (o, e) => { ReceiptEditTextValidation(); };
            nifEditText.TextChanged += (o, e) => { NifEditTextValidation(); };
            importReceiptEditText.TextChanged += (o, e) => { ImportReceiptEditTextValidation(); };

            // prevBtn is looked up after the other controls but is wired the same way, forwarding
            // its click to the presenter.
            this.prevBtn = view.FindViewById<Button>(Resource.Id.prevBtn);
            this.prevBtn.Click += delegate { presenter.PrevBtnClicked(); };

            // Marks the title as an accessibility heading and makes it focusable so screen readers
            // can move to it.
            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;
        }

        /// <summary>
        /// Validates the receipt amount. Empty text shows the required message and the error
        /// background; any other text clears both. This method does not check the number format;
        /// the text is only converted by GetDoubleValue in GetDebtInfo.
        /// </summary>
        private void ImportReceiptEditTextValidation()
        {
            if (string.IsNullOrEmpty(importReceiptEditText.Text))
            {
                importReceiptError.Visibility = ViewStates.Visible;
                importReceiptEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                importReceiptErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else
            {
                importReceiptError.Visibility = ViewStates.Gone;
                importReceiptEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }

            // Runs whether the field passed or failed, so the search button follows every change.
            this.CheckFields();
        }

        /// <summary>
        /// Validates the NIF with three outcomes: empty text gives the required message, text the
        /// presenter accepts as a NIF or NIE clears the error, and any other text gives the format
        /// message.
        /// </summary>
        private void NifEditTextValidation()
        {
            if (string.IsNullOrEmpty(nifEditText.Text))
            {
                nifError.Visibility = ViewStates.Visible;
                nifEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                nifErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else if(presenter.CheckNIFOrNIE(nifEditText.Text))
            {
                nifError.Visibility = ViewStates.Gone;
                nifEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }
            else
            {
                nifError.Visibility = ViewStates.Visible;
                nifEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                nifErrorText.Text = "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
            }

            // As with the other validators, the button state is refreshed after the error display
            // is updated.
            this.CheckFields();
        }

        /// <summary>
        /// Validates the receipt number with a presence check only: empty text shows the required
        /// error, and anything else is accepted.
        /// </summary>
        private void ReceiptEditTextValidation()
        {
            if (string.IsNullOrEmpty(receiptEditText.Text))
            {
                receiptError.Visibility = ViewStates.Visible;
                receiptEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                receiptErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else
            {
                receiptError.Visibility = ViewStates.Gone;
                receiptEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }

            this.CheckFields();
        }

        /// <summary>
        /// Validates the reference amount with a presence check only; the number is parsed later in
        /// GetDebtInfo.
        /// </summary>
        private void ImportReferenceEditTextValidation()
        {
            if (string.IsNullOrEmpty(importReferenceEditText.Text))
            {
                importError.Visibility = ViewStates.Visible;
                importReferenceEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                importErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else
            {
                importError.Visibility = ViewStates.Gone;
                importReferenceEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }

            this.CheckFields();
        }

        /// <summary>
        /// Validates the client identification with a presence check only. Unlike the NIF, this
        /// field gets no format check.
        /// </summary>
        private void IdEditTextValidation()
        {
            if (string.IsNullOrEmpty(idEditText.Text))
            {
                identificationError.Visibility = ViewStates.Visible;
                idEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                identificationErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else
            {
                identificationError.Visibility = ViewStates.Gone;
                idEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }

            this.CheckFields();
        }

        /// <summary>
        /// Validates the reference with a presence check only, showing the shared required message
        /// when the field is empty.
        /// </summary>
        private void ReferenceEditTextValidation()
        {
            if (string.IsNullOrEmpty(referenceEditText.Text))
            {
                referenceError.Visibility = ViewStates.Visible;
                referenceEditText.SetBackgroundResource(Resource.Drawable.backgronud_cuadroerror);
                referenceErrorText.Text = "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString();
            }
            else
            {
                referenceError.Visibility = ViewStates.Gone;
                referenceEditText.SetBackgroundResource(Resource.Drawable.background_cuadrotexto);
            }

            this.CheckFields();
        }

        /// <summary>
        /// Fills every label and accessibility description from localization keys after
        /// base.ApplyTranslates has run.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            this.title.Text = "SearchDebtsManually.HeaderTitle.Text".GetLocalizedString();
            this.description.Text = "SearchDebtsManually.Description.Text".GetLocalizedString();
            this.helpButton.Text = "SearchDebtsManually.Info.Text".GetLocalizedString();
            this.referenceBtn.Text = "SearchDebtsManually.Question1.Text".GetLocalizedString();
            this.receiptBtn.Text = "SearchDebtsManually.Question2.Text".GetLocalizedString();
            // Both form headers share one localized string through a chained assignment.
            this.receiptTitleText.Text = this.referenceTitleText.Text = "SearchDebtsManually.FormDescription.Text".GetLocalizedString();
            this.referenceText.Text = "SearchDebtsManually.ReferenceTitle.Text".GetLocalizedString();
            this.idText.Text = "SearchDebtsManually.IdentificationTitle.Text".GetLocalizedString();
            this.importReferenceText.Text = "SearchDebtsManually.ReferenceAmountTitle.Text".GetLocalizedString();
            this.receiptText.Text = "SearchDebtsManually.ReceiptNumberTitle.Text".GetLocalizedString();
            this.nifText.Text = "SearchDebtsManually.NIFTitle.Text".GetLocalizedString();
            this.importReceiptText.Text = "SearchDebtsManually.ReceiptAmountTitle.Text".GetLocalizedString();
            this.searchBtn.Text = "SearchDebtsManually.NextBtn.Text".GetLocalizedString();
            // The back button is announced as the localized previous-view key followed by the
            // localized back label, for example "<previous screen> <back>".
            backBtn.ContentDescription = PreviousViewKey.GetLocalizedString() + " " +"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            helpButton.ContentDescription = "SearchDebtsManually.Info.AccesibilityText".GetLocalizedString();
            referenceBtn.ContentDescription = "SearchDebtsManually.Question1.AccesibilityText".GetLocalizedString();
            idText.ContentDescription = "SearchDebtsManually.IdentificationTitle.AccessibilityText".GetLocalizedString();
            idEditText.ContentDescription = "SearchDebtsManually.IdentificationTitle.AccessibilityText".GetLocalizedString();
            importReferenceText.ContentDescription = "SearchDebtsManually.ReferenceAmountTitle.AccessibilityText".GetLocalizedString();
            importReceiptEditText.ContentDescription = "SearchDebtsManually.ReferenceAmountTitle.AccessibilityText".GetLocalizedString();
            receiptText.ContentDescription = "SearchDebtsManually.ReceiptNumberTitle.AccessibilityText".GetLocalizedString();
            receiptEditText.ContentDescription = "SearchDebtsManually.ReceiptNumberTitle.AccessibilityText".GetLocalizedString();
            importReceiptText.ContentDescription = "SearchDebtsManually.ReceiptAmountTitle.AccessibilityText".GetLocalizedString();
            importReceiptEditText.ContentDescription = "SearchDebtsManually.ReceiptAmountTitle.AccessibilityText".GetLocalizedString();
            nifText.ContentDescription = "SearchDebtsManually.NIFTitle.AccessibilityText".GetLocalizedString();
            nifEditText.ContentDescription = "SearchDebtsManually.NIFTitle.AccessibilityText".GetLocalizedString();
            receiptBtn.ContentDescription = "SearchDebtsManually.Question2.AccesibilityText".GetLocalizedString();
            searchBtn.ContentDescription = "SearchDebtsManually.NextBtn.AccesibilityText".GetLocalizedString();
            // prevBtn's description uses the scan-code help title key rather than PreviousViewKey.
            prevBtn.Text = "MyData.MultiplePaymentDetailBackButton.Text".GetLocalizedString();
            prevBtn.ContentDescription = "ScanCodeHelpPresenterView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            referenceText.ContentDescription = "SearchDebtsManually.ReferenceTitle.AccessibilityText".GetLocalizedString();
            referenceEditText.ContentDescription = "SearchDebtsManually.ReferenceTitle.AccessibilityText".GetLocalizedString();
            // These assignments replace descriptions set earlier in this method for the same edit
            // fields, so the values here are the ones the views keep; change them here.
            idEditText.ContentDescription = "SearchDebtsManually.Identification.AccesibilityText".GetLocalizedString();
            importReferenceEditText.ContentDescription = "SearchDebtsManually.ReferenceAmount.AccesibilityText".GetLocalizedString();
            receiptEditText.ContentDescription = "SearchDebtsManually.Question2.AccesibilityText".GetLocalizedString();
            importReceiptEditText.ContentDescription = "SearchDebtsManually.ReceiptAmount.AccesibilityText".GetLocalizedString();
            nifEditText.ContentDescription = "SearchDebtsManually.NIF.AccesibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Get Search By
        /// </summary>
        /// <returns>search by</returns>
        public SearchBy GetSearchBy()
        {
            return searchBy;
        }

        /// <summary>
        /// Stores the chosen mode and shows only its form. Hiding a form does not clear its
        /// EditTexts, so switching back shows the text typed before.
        /// </summary>
        private void ChangeSearchMode(SearchBy searchBySelected)
        {
            searchBy = searchBySelected;
            referenceLayout.Visibility = searchBy == SearchBy.REFERENCE ? ViewStates.Visible : ViewStates.Gone;
            receiptLayout.Visibility = searchBy == SearchBy.RECEIPT ? ViewStates.Visible : ViewStates.Gone;
            // Rechecks after switching, because the presenter's completeness check may depend on
            // which mode is active.
            this.CheckFields();
        }

        /// <summary>
        /// The single place that sets the search button's Enabled state; the presenter's boolean is
        /// applied as it is.
        /// </summary>
        private void CheckFields()
        {
            searchBtn.Enabled = this.presenter.CheckFields();
        }

        /// <summary>
        /// Get debt for search
        /// </summary>
        public SearchDebtInfo GetDebtInfo()
        {
            // Reads both forms whatever searchBy is, so the hidden form's fields are included with
            // whatever they hold. Amounts go through GetDoubleValue, and the NIF is upper-cased
            // with the invariant culture, so "12345678z" becomes "12345678Z".
            return new SearchDebtInfo
            {
                searchBy = this.searchBy,
                Reference = referenceEditText.Text,
                Identification = idEditText.Text,
                ReferenceAmount = importReferenceEditText.Text.GetDoubleValue(),
                ReceiptNumber = receiptEditText.Text,
                NIF = nifEditText.Text.ToUpperInvariant(),
                ReceiptAmount = importReceiptEditText.Text.GetDoubleValue()
            };
        }

        /// <summary>
        /// Show Error Dialog
        /// </summary>
        /// <param name="title">dialog title</param>
        /// <param name="description">dialog description</param>
        /// <param name="btnTitle">btn title</param>
        /// <param name="btnAction">button action</param>
        /// <param name="type">dialog type</param>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type)
        {
            // Passes every argument unchanged to the base fragment's CreateAndShowSimpleDialog.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }
    }
}
