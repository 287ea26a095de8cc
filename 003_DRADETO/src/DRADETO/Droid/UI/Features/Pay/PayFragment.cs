/*
 * The Pay tab of the main screen: pay by reference (manual mode) or see the signed-in taxpayer's
 * debts; for an anonymous user the debts button leads to the identification first.
 */
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.Pay;

namespace DRADETO.Droid.UI.Features.Pay
{
    /// <summary>
    /// Implements PayUI for PayPresenter: the fragment only looks up its views, forwards the two
    /// button clicks and sets texts, while the presenter decides where each click leads and which
    /// debts-button wording to show.
    /// </summary>
    public class PayFragment : DRADETOBaseFragment<PayPresenter>, PayUI
    {
        private TextView title;
        private TextView description;
        private Button debtsButton;
        private Button manualButton;

        internal static PayFragment NewInstance(MainPresenter mainPresenter)
        {
            var fragment = new PayFragment();
            // The presenter field is used right after construction, so the base fragment must
            // already have created it; MainPresenter is handed over before any view exists.
            fragment.presenter.MainPresenter = mainPresenter;
            return fragment;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_pay;
        }

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.pay_title);
            description = view.FindViewById<TextView>(Resource.Id.pay_description);
            debtsButton = view.FindViewById<Button>(Resource.Id.pay_debts_button);
            manualButton = view.FindViewById<Button>(Resource.Id.pay_manual_button);

            debtsButton.Click += (o, e) => presenter.DebtsClicked();
            manualButton.Click += (o, e) => presenter.ManualClicked();

            // Marks the title as a heading for screen readers, so heading navigation lands on it.
            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "Pay.Title".GetLocalizedString();
            description.Text = "Pay.Description".GetLocalizedString();
            // The debts button gets no text here, because its wording depends on the login type
            // and is set through SetDebtButton.
            manualButton.Text = "Pay.ManualButton.Text".GetLocalizedString();
        }

        public void SetDebtButton(LoginType logged)
        {
            // Anonymous shows the identify wording; every other LoginType shows the plain debts
            // wording.
            debtsButton.Text = logged == LoginType.Anonymous
                ? "Pay.DebtsButtonIdentify.Text".GetLocalizedString()
                : "Pay.DebtsButton.Text".GetLocalizedString();
        }
    }
}
