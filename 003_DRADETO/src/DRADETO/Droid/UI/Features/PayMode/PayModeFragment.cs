/*
 * Lets the user pick a payment method (card, account or Bizum) and hands the choice to a
 * PayModePresenter. All three method buttons start hidden. The presenter shows the allowed ones
 * through SetAllowedMethods, which also preselects one of them. Each method's click handler
 * highlights only its own button, stores the type in selectedPayMode and enables Next. Next then
 * passes that stored choice to the presenter. Accessibility descriptions are rebuilt after every
 * selection and after translations are applied, so a screen reader announces each visible button's
 * name, whether it is selected, and its position among the visible buttons.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Pay;
using DRADETO.Domain.Model.Payments;
using DRADETO.Presentation.UI.Features.PayMode;
using System;
using System.Collections.Generic;

namespace DRADETO.Droid.UI.Features.PayMode
{
    public class PayModeFragment : DRADETOBaseFragment<PayModePresenter>, PayModeUI
    {
        private TextView textTitle;
        private TextView textDescription;
        private ImageButton buttonBack;
        private Button buttonCard;
        private Button buttonAccount;
        private Button buttonBizum;
        private Button buttonNext;
        private Button buttonPrev;

        /// <summary>
        /// Holds the current choice. Until a click or a preselection sets it, it keeps PayType's
        /// default value, and Next sends whatever is stored here.
        /// </summary>
        private PayType selectedPayMode;

        public static PayModeFragment NewInstance() => new PayModeFragment();

        protected override void AssingPresenterView() => presenter.View = this;

        protected override int GetFragmentLayout() => Resource.Layout.widget_pay_mode_fragment;

        protected override void AssingViews(View view)
        {
            textTitle = view.FindViewById<TextView>(Resource.Id.widget_pay_mode_title_text);
            textDescription = view.FindViewById<TextView>(Resource.Id.widget_pay_mode_description_text);
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.toolbar_purple_back_button);
            buttonBack.Click += delegate { presenter.BackClicked(); };

            buttonCard = view.FindViewById<Button>(Resource.Id.widget_pay_mode_card_btn);
            buttonAccount = view.FindViewById<Button>(Resource.Id.widget_pay_mode_account_btn);
            buttonBizum = view.FindViewById<Button>(Resource.Id.widget_pay_mode_bizum_btn);

            buttonCard.Click += ButtonCard_Click;
            buttonAccount.Click += ButtonAccount_Click;
            buttonBizum.Click += ButtonBizum_Click;

            // These stay hidden until SetAllowedMethods makes the permitted ones visible, so a
            // method the presenter does not list never appears.
            buttonAccount.Visibility = ViewStates.Gone;
            buttonCard.Visibility = ViewStates.Gone;
            buttonBizum.Visibility = ViewStates.Gone;

            buttonNext = view.FindViewById<Button>(Resource.Id.widget_pay_mode_next_btn);
            buttonPrev = view.FindViewById<Button>(Resource.Id.widget_pay_mode_prev_btn);

            // The delegate reads selectedPayMode when the click happens, so it always sends the
            // latest selection.
            buttonNext.Click += delegate { presenter.NextBtnClicked(selectedPayMode); };
            buttonPrev.Click += delegate { presenter.PrevBtnClicked(); };

            textTitle.SetAccessibilityHeadingApi(true);
            textTitle.Focusable = true;
        }

        /// <summary>
        /// The three handlers share one pattern: reset the other two buttons to the unselected
        /// drawable, mark this one, record the type and enable Next. They never read sender or e,
        /// so SetAllowedMethods can call them with a null argument to preselect a button.
        /// </summary>
        private void ButtonBizum_Click(object sender, EventArgs e)
        {
            buttonCard.SetBackgroundResource(Resource.Drawable.btn_survey_answer);
            buttonAccount.SetBackgroundResource(Resource.Drawable.btn_survey_answer);
            buttonBizum.SetBackgroundResource(Resource.Drawable.btn_survey_answer_selected);

            selectedPayMode = PayType.BIZUM;
            buttonNext.Enabled = true;

            UpdatePayBtnsAccessibility();
        }

        private void ButtonAccount_Click(object sender, EventArgs e)
        {
            buttonCard.SetBackgroundResource(Resource.Drawable.btn_survey_answer);
            buttonAccount.SetBackgroundResource(Resource.Drawable.btn_survey_answer_selected);
            buttonBizum.SetBackgroundResource(Resource.Drawable.btn_survey_answer);

            selectedPayMode = PayType.ACCOUNT;
            buttonNext.Enabled = true;

            UpdatePayBtnsAccessibility();
        }

        private void ButtonCard_Click(object sender, EventArgs e)
        {
            buttonCard.SetBackgroundResource(Resource.Drawable.btn_survey_answer_selected);
            buttonAccount.SetBackgroundResource(Resource.Drawable.btn_survey_answer);
            buttonBizum.SetBackgroundResource(Resource.Drawable.btn_survey_answer);

            selectedPayMode = PayType.CARD;
            buttonNext.Enabled = true;

            UpdatePayBtnsAccessibility();
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            textTitle.Text = "PayMode.Title.Text".GetLocalizedString();
            textDescription.Text = "PayMode.Description.Text".GetLocalizedString();
            buttonCard.Text = "PayMode.ButtonCard.Text".GetLocalizedString();
            buttonAccount.Text = "PayMode.ButtonAccount.Text".GetLocalizedString();
            buttonBizum.Text = "PayMode.ButtonBizum.Text".GetLocalizedString();

            buttonPrev.Text = "PayMode.PrevBtn.Text".GetLocalizedString();
            buttonNext.Text = "PayMode.NextBtn.Text".GetLocalizedString();

            //Update button back accesibility
            buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();

            // For visible buttons, UpdatePayBtnsAccessibility at the end of this method replaces
            // these plain descriptions. Only hidden buttons keep them.
            buttonCard.ContentDescription = "PayMode.ButtonCard.AccesibilityText".GetLocalizedString();
            buttonAccount.ContentDescription = "PayMode.ButtonAccount.AccesibilityText".GetLocalizedString();
            buttonBizum.ContentDescription = "PayMode.ButtonBizum.AccesibilityText".GetLocalizedString();

            buttonPrev.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            buttonNext.ContentDescription = "PayMode.NextBtn.AccesibilityText".GetLocalizedString();

            UpdatePayBtnsAccessibility();
        }

        /// <summary>
        /// Passes straight through to the shared dialog helper, and keeps the optional close
        /// action.
        /// </summary>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type, Action btnCloseAction = null)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, btnCloseAction);
        } 

        public void SetAllowedMethods(IEnumerable<PaymentMethods> data)
        {
            // This method only ever turns visibility on, never off, so buttons shown by an earlier
            // call stay visible. A value matched by no case has no effect. Empty input leaves
            // every button hidden and makes no selection.
            foreach (var method in data)
            {
                switch (method)
                {
                    case PaymentMethods.ACCOUNT:
                        buttonAccount.Visibility = ViewStates.Visible;
                        break;
                    case PaymentMethods.CARD:
                        buttonCard.Visibility = ViewStates.Visible;
                        break;
                    case PaymentMethods.BIZUM:
                        buttonBizum.Visibility = ViewStates.Visible;
                        break;
                }
            }

            // Preselection follows a fixed priority of account, then card, then Bizum, whatever
            // the order of data. For example, [BIZUM, CARD] shows both buttons and selects card.
            if (buttonAccount.Visibility == ViewStates.Visible)
                this.ButtonAccount_Click(this, null);
            else if (buttonCard.Visibility == ViewStates.Visible)
                this.ButtonCard_Click(this, null);
            else if (buttonBizum.Visibility == ViewStates.Visible)
                this.ButtonBizum_Click(this, null);

            UpdatePayBtnsAccessibility();
        }

        private void UpdatePayBtnsAccessibility()
        {
            // Counts the buttons that are not Gone. With card and Bizum shown, buttonsCount is 2.
            int buttonsCount = (buttonCard.Visibility != ViewStates.Gone ? 1 : 0) + (buttonAccount.Visibility != ViewStates.Gone ? 1 : 0) + (buttonBizum.Visibility != ViewStates.Gone ? 1 : 0);
            // buttonIndex advances only over visible buttons, in the order card, account, Bizum.
            // With card and Bizum visible, card is announced as 1 of 2 and Bizum as 2 of 2.
            int buttonIndex = 1;

            if (buttonCard.Visibility == ViewStates.Visible)
            {
                // The localized template gets the button name as {0}, the index as {1} and the
                // count as {2}. The "selected" template is used only for the button whose type
                // matches selectedPayMode.
                buttonCard.ContentDescription = string.Format((selectedPayMode == PayType.CARD ? "PayMode.ButtonSelected.AccesibilityText" : "PayMode.ButtonNotSelected.AccesibilityText").GetLocalizedString(), "PayMode.ButtonCard.Text".GetLocalizedString(), buttonIndex.ToString(), buttonsCount.ToString());
                buttonIndex++;
            }

            if (buttonAccount.Visibility == ViewStates.Visible)
            {
                buttonAccount.ContentDescription = string.Format((selectedPayMode == PayType.ACCOUNT ? "PayMode.ButtonSelected.AccesibilityText" : "PayMode.ButtonNotSelected.AccesibilityText").GetLocalizedString(), "PayMode.ButtonAccount.Text".GetLocalizedString(), buttonIndex.ToString(), buttonsCount.ToString());
                buttonIndex++;
            }

            // Bizum is checked last, so buttonIndex needs no increment after it.
            if (buttonBizum.Visibility == ViewStates.Visible)
                buttonBizum.ContentDescription = string.Format((selectedPayMode == PayType.BIZUM ? "PayMode.ButtonSelected.AccesibilityText" : "PayMode.ButtonNotSelected.AccesibilityText").GetLocalizedString(), "PayMode.ButtonBizum.Text".GetLocalizedString(), buttonIndex.ToString(), buttonsCount.ToString());
        }
    }
}
