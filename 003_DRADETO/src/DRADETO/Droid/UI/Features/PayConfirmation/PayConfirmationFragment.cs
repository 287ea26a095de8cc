/*
 * The result of a payment: its concept, amount, payer and receipt number, with the receipt to
 * download. Leaving the screen tells the app the payment is complete.
 */
using System;
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.PayConfirmation;

namespace DRADETO.Droid.UI.Features.PayConfirmation
{
    /// <summary>
    /// Implements PayConfirmationUI: once its views are found it asks the presenter for the payment
    /// info, SetData fills the four payment texts, and both the close button and the system back
    /// press end in presenter.GoBack.
    /// </summary>
    public class PayConfirmationFragment : DRADETOBaseFragment<PayConfirmationPresenter>, PayConfirmationUI
    {
        private ImageButton buttonClose;
        private TextView title;
        private TextView concept;
        private TextView amount;
        private TextView payer;
        private TextView receiptNumber;
        private Button receiptButton;

        internal static PayConfirmationFragment NewInstance()
        {
            return new PayConfirmationFragment();
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_pay_confirmation;
        }

        protected override void AssingViews(View view)
        {
            buttonClose = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            title = view.FindViewById<TextView>(Resource.Id.textHeader);
            concept = view.FindViewById<TextView>(Resource.Id.pay_confirmation_concept);
            amount = view.FindViewById<TextView>(Resource.Id.pay_confirmation_amount);
            payer = view.FindViewById<TextView>(Resource.Id.pay_confirmation_payer);
            receiptNumber = view.FindViewById<TextView>(Resource.Id.pay_confirmation_receipt_number);
            receiptButton = view.FindViewById<Button>(Resource.Id.pay_confirmation_receipt_button);

            buttonClose.Click += (o, e) => presenter.GoBack();
            // The async lambda returns control to the UI at the first await while DownloadReceipt
            // goes on.
            receiptButton.Click += async (o, e) => await presenter.DownloadReceipt();

            title.SetAccessibilityHeadingApi(true);
            // GetInfo is called last, after every TextView is assigned, since SetData writes into
            // them and would hit null fields if called earlier.
            presenter.GetInfo();
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "PayConfirmation.Title".GetLocalizedString();
            receiptButton.Text = "PayConfirmation.ReceiptButton.Text".GetLocalizedString();
            // Unlike the manual mode screen, this description carries no previous screen's name,
            // only the back phrase.
            buttonClose.ContentDescription = "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }

        public void OnBackPressed()
        {
            // Called from PayConfirmationActivity.OnBackPressed, so the system back press takes
            // the same path as the close button.
            presenter.GoBack();
        }

        public void SetData(PaymentStateInfo data)
        {
            // With null data, each of the four texts is set to null instead of throwing.
            concept.Text = data?.Concepte;
            amount.Text = data?.Importe;
            payer.Text = data?.SubjectePassiu;
            receiptNumber.Text = data?.Numjustificant;
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            // Forwards the same arguments to the CreateAndShowSimpleDialog extension; this
            // signature has no dismiss action to pass.
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }
    }
}
