/*
 * Shows a summary of the debts selected for one grouped payment: how many there are, the sum of
 * their pending amounts, and a row for each debt. The debts come in through NewInstance and are
 * handed to the presenter in AssingPresenterView. SetDebts then fills the totals and the list from
 * the same field. Back and next buttons forward to presenter navigation.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Utils;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.PayMultipleDetails;
using AndroidX.RecyclerView.Widget;
using Presentation.UI.Base;
using DRADETO.Domain.Model.Debts;

namespace DRADETO.Droid.UI.Features.PayMultipleDetails
{
    public class PayMultipleDetailsFragment : DRADETOBaseFragment<PayMultipleDetailsPresenter>, PayMultipleDetailsUI
    {

        private ImageButton back;
        private TextView titleText;
        private TextView groupedPaymentText, totalDebtNumberText, totalAmountText, totalAmount;
        private Button backText, nextText;
        private RecyclerView debtRecycler;
        private PayMultipleDetailsAdapter adapter;

        /// <summary>
        /// The same list instance is shared with the presenter and with the adapter.
        /// </summary>
        private List<DebtInfo> data;

        public static PayMultipleDetailsFragment NewInstance(List<DebtInfo> data)
         => new PayMultipleDetailsFragment
         {
             data = data
         };

        /// <summary>
        /// Gives the presenter the debt list right after it gets this view.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
            presenter.SetDebts(data);
        }

        protected override int GetFragmentLayout() => Resource.Layout.layout_paymultiple_details;

        protected override void AssingViews(View view)
        {
            back = view.FindViewById<ImageButton>(Resource.Id.btBackPMDetailsBcnContracts);
            back.Click += (e, o) =>
            {
                presenter.GoBack();
            };

            titleText = view.FindViewById<TextView>(Resource.Id.btBackPMDetailsBcnTextView);
            groupedPaymentText = view.FindViewById<TextView>(Resource.Id.groupedPaymentText);
            totalDebtNumberText = view.FindViewById<TextView>(Resource.Id.totalDebtNumberText);
            totalAmountText = view.FindViewById<TextView>(Resource.Id.totalAmountText);
            totalAmount = view.FindViewById<TextView>(Resource.Id.totalAmount);
            nextText = view.FindViewById<Button>(Resource.Id.nextButton);
            backText = view.FindViewById<Button>(Resource.Id.backButton);

            debtRecycler = view.FindViewById<RecyclerView>(Resource.Id.debtItemRecycler);
            // The layout manager is set here, but the adapter is attached later, in SetDebts.
            debtRecycler.SetLayoutManager(new LinearLayoutManager(Context));

            nextText.Click += (o, e) =>
            {
                presenter.NextBtnClicked();
            };

            backText.Click += (o, e) =>
            {
                presenter.PrevBtnClicked();
            };

            // Marks the title as an accessibility heading and makes it focusable so screen readers
            // can land on it.
            titleText.SetAccessibilityHeadingApi(true);
            titleText.Focusable = true;
        }

        /// <summary>
        /// Shows the debt count and the summed pending amount, then attaches a new adapter over
        /// data.
        /// </summary>
        public void SetDebts()
        {
            double value = 0;
            // Appends the count to the label set in ApplyTranslates. If ApplyTranslates runs
            // later, it overwrites the count. A second call appends the number again.
            totalDebtNumberText.Text += data.Count.ToString();

            for (int i = 0; i < data.Count; i++)
            {
                // Example: pending amounts of 10.50, 20.00 and 5.25 add up to 35.75, which is then
                // shown as currency. An empty list shows a total of zero.
                value += data[i].ImportPendent;
            }

            totalAmount.Text = DRADETO.Domain.Utils.Utils.ToCurrencyString(value);
            adapter = new PayMultipleDetailsAdapter(data);
            debtRecycler.SetAdapter(adapter);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            titleText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentDetail.Title");
            groupedPaymentText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentGroupedDebts.Text");
            // Only the prefix is set here. SetDebts adds the number of debts to it.
            totalDebtNumberText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymenDetailtDebtNumber.Text");
            totalAmountText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentDetailTotalPayment.Text");
            backText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentDetailBackButton.Text");
            nextText.Text = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentDetailNextButton.Text");
            // The header back button and the bottom back button share the same spoken label: the
            // debts list title followed by the localized back text.
            back.ContentDescription = LocalizationExtension.GetLocalizedString("DebtsListPresenterView.Title") + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            backText.ContentDescription = LocalizationExtension.GetLocalizedString("DebtsListPresenterView.Title") + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
            nextText.ContentDescription = LocalizationExtension.GetLocalizedString("MyData.MultiplePaymentDetailNextButton.AccesibilityText");
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
        }
    }
}
