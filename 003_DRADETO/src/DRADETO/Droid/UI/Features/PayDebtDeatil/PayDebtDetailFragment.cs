/*
 * Shows the detail screen for either a DebtInfo or a PaymentLetter, depending on which NewInstance
 * overload built the fragment, and forwards button and info-icon taps to PayDebtDetailPresenter.
 * The chosen object and its DetailType are stored before any view exists. AssingPresenterView
 * hands them to the presenter, and AssingViews looks up the widgets, fills them through SetData or
 * SetPaymentLetterData, then attaches handlers. A debt fills amount rows, a colored warning banner
 * and a footer, each shown or hidden by zero amounts, the EstatDeute state and the TeTrava,
 * TeFraccionament and EnFaseEmbargament flags, while a payment letter hides most of that layout.
 * Accordion open state lives in boolean fields that both the click handlers and ApplyTranslates
 * read, and the presenter supplies documents later through SetDocuments.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Text.Method;
using System;
using System.Collections.Generic;
using System.Linq;
using Presentation.UI.Base;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.PayDebtDetail;
using DRADETO.Domain.Model.Debts;
using DRADETO.Droid.UI.Base;
using DRADETO.Domain.Utils;
using AndroidX.Core.Text;
using DRADETO.Domain;
using static DRADETO.Domain.DomainConstants;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Model.Payments;
using Android.Content;
using DRADETO.Domain.Localization;
using Google.Android.Material.Tabs;
using AndroidX.Fragment.App;
using DRADETO.Droid.Utils;
using DRADETO.Droid.UI.Controls;

namespace DRADETO.Droid.UI.Features.PayDebtDeatil
{
    /// <summary>
    /// Implements PayDebtDetailUI so the presenter can push documents and dialogs back, and the
    /// generic base binds it to PayDebtDetailPresenter through the inherited presenter field that
    /// every handler below calls.
    /// </summary>
    public class PayDebtDetailFragment : DRADETOBaseFragment<PayDebtDetailPresenter>, PayDebtDetailUI
    {
        private TextView textTitle;
        private ImageButton buttonBack;
        private Button buttonPay;
        private TextView taxTitle;
        private TextView codeTitle;
        private TextView codeText;
        private TextView pendingAmountTitle;
        private TextView pendingAmountText;

        private TextView dropdownPaymentTitle;
        private ImageView dropdownImage;
        private TextView principalAmountTitle;
        private TextView principalAmountText;
        private TextView rechargeAmountTitle;
        private TextView rechargeAmountText;
        private TextView interestsTitle;
        private TextView interestsText;
        private TextView incomeTitle;
        private TextView incomeText;
        private TextView totalTitle;
        private TextView totalText;

        private TextView additionalInfoTitle;
        private TextView descriptionTitle;
        private TextView descriptionText;
        private TextView periodTitle;
        private TextView periodText;
        private TextView issuingEntityTitle;
        private TextView issuingEntityText;
        private TextView dateTitle;
        private TextView dateText;
        private TextView costsTitle;
        private TextView costsText;

        private ImageButton dropdownButton;
        private LinearLayout detailLayout;

        private LinearLayout warningDebtLayout;
        private LinearLayout pageImportDetail;
        private ImageView warningDebtImage;
        private ImageButton warningDropdown;
        private TextView warningDebtTitle;
        private TextView warningDebtText;
        /// <summary>
        /// Open state of the warning text accordion; it starts false, so the first click on
        /// warningDropdown makes the text visible and switches the chevron up.
        /// </summary>
        bool isWarningVisible;
        /// <summary>
        /// Open state of the details accordion around detailLayout; it starts false, so the first
        /// click on dropdownButton shows the panel.
        /// </summary>
        bool isDetailVisible;
        private LinearLayout surchargeAmountLayout;
        private LinearLayout ineterestLayout;
        private LinearLayout incomeLayout;
        private LinearLayout costsLayout;
        private View separator;
        private View footerSeparator;

        private TabLayout tabLayout;
        private LinearLayout detailView;
        private RelativeLayout documentationView;
        private RecyclerView debtDocumentsRecyclerView;
        private DebtDocumentsAdapter debtDocumentsAdapter;
        private LinearLayout noDocumentsView;
        private TextView noDocumentsText;

        private LinearLayout pageMoreInfo;
        private TextView moreInfoTitle;
        private ImageButton dropdownMoreInfo;
        private LinearLayout dropdownMoreInfoDetail;
        private LinearLayout additionalInfoLayout;
        private TextView moreInfoText;
        /// <summary>
        /// Open state of the more-info accordion; SetData forces dropdownMoreInfoDetail to Gone so
        /// the view matches this initial false value.
        /// </summary>
        bool isMoreInfoVisible;

        private LinearLayout debtFooter;
        private TextView debtFooterTitle;
        private Button debtFooterDownloadButton;
        private Button debtFooterFractionButton;
        private TextView debtFooterText;

        /// <summary>
        /// Only one of debt and paymentLetter is set by the matching NewInstance overload, the
        /// other stays null, and detailType records which one the screen renders.
        /// </summary>
        private DebtInfo debt;
        private List<DebtDocument> debtDocumentsList;
        private PaymentLetter paymentLetter;
        private PayDebtDetailPresenter.DetailType detailType;

        /// <summary>
        /// Builds the debt variant; the data is stored before the fragment has views and is read
        /// later by AssingPresenterView and AssingViews.
        /// </summary>
        public static PayDebtDetailFragment NewInstance(DebtInfo data)
        {
            var fragment = new PayDebtDetailFragment();
            fragment.SetDebt(data);
            return fragment;
        }

        /// <summary>
        /// Builds the payment letter variant in the same way, so detailType becomes PaymentLetter.
        /// </summary>
        public static PayDebtDetailFragment NewInstance(PaymentLetter data)
        {
            var fragment = new PayDebtDetailFragment();
            fragment.SetPaymentLetter(data);
            return fragment;
        }

        /// <summary>
        /// Whichever of SetDebt and SetPaymentLetter runs last decides detailType, and with it
        /// which fill method AssingViews calls.
        /// </summary>
        public void SetDebt(DebtInfo data)
        {
            debt = data;
            detailType = PayDebtDetailPresenter.DetailType.DebtDetail;
        }

        public void SetPaymentLetter(PaymentLetter data)
        {
            paymentLetter = data;
            detailType = PayDebtDetailPresenter.DetailType.PaymentLetter;
        }

        /// <summary>
        /// Passes both stored objects and the type to the presenter, so it receives null for the
        /// variant that was not chosen and must rely on detailType.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
            presenter.SetData(paymentLetter, debt, detailType);
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_debt_detail;
        }

        /// <summary>
        /// Order matters here: all widgets are looked up first, then the chosen fill method runs,
        /// and only after that are the accordion, info-icon, tab and footer handlers attached.
        /// </summary>
        protected override void AssingViews(View view)
        {
            textTitle = view.FindViewById<TextView>(Resource.Id.tv_fiscal_concept_title);
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.ib_back);
            // Back and pay only notify the presenter; this fragment holds no navigation or payment
            // logic of its own.
            buttonBack.Click += (o, e) =>
            {
                presenter.BackClicked();
            };
            buttonPay = view.FindViewById<Button>(Resource.Id.b_pay);
            buttonPay.Click += (o, e) =>
            {
                presenter.PayClicked();
            };

            taxTitle = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_detail_title);
            codeTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_code_title);
            codeText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_code_value);
            pendingAmountTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_pending_amount_title);
            pendingAmountText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_pending_amount_value);

            dropdownPaymentTitle = view.FindViewById<TextView>(Resource.Id.tv_payment_detail_dropdown);
            dropdownImage = view.FindViewById<ImageView>(Resource.Id.iv_details_accordion);
            principalAmountTitle = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_principal_amount_title);
            principalAmountText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_principal_amount);
            rechargeAmountTitle = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_recharge_amount_title);
            rechargeAmountText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_recharge_amount);
            interestsTitle = view.FindViewById<TextView>(Resource.Id.tv_payment_detail_interests_title);
            interestsText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_interest);
            incomeTitle = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_income_amount_title);
            incomeText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_income_amount);
            totalTitle = view.FindViewById<TextView>(Resource.Id.tv_payment_detail_total_title);
            totalText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_total);

            additionalInfoTitle = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_additional_info_title);
            additionalInfoLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_debt_detail_additional_info);
            descriptionTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_description_title);
            descriptionText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_description_text);
            periodTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_period_title);
            periodText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_period_value);
            issuingEntityTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_issuing_entity_title);
            issuingEntityText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_issuing_entity_value);
            dateTitle = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_date_title);
            dateText = view.FindViewById<TextView>(Resource.Id.item_pay_debt_detail_date_value);
            costsTitle = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_costs_title);
            costsText = view.FindViewById<TextView>(Resource.Id.tv_debt_detail_costs);

            detailLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_dropdown_debt_detail_info);

            warningDebtLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_pay_debt_warning);
            warningDebtImage = view.FindViewById<ImageView>(Resource.Id.iv_pay_debt_warning);
            warningDropdown = view.FindViewById<ImageButton>(Resource.Id.ib_pay_debt_warning);
            warningDebtTitle = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_warning_title);
            warningDebtText = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_warning_text);

            surchargeAmountLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_surchage_amount);
            ineterestLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_interests);
            incomeLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_income);
            costsLayout = view.FindViewById<LinearLayout>(Resource.Id.ll_costs);

            pageImportDetail = view.FindViewById<LinearLayout>(Resource.Id.ll_page_import_detail);

            tabLayout = view.FindViewById<TabLayout>(Resource.Id.tab_layout);
            detailView = view.FindViewById<LinearLayout>(Resource.Id.ll_detail);
            documentationView = view.FindViewById<RelativeLayout>(Resource.Id.rl_detail_documentation);
            debtDocumentsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView_debt_detail_documentation);
            // A RecyclerView lays out no items without a layout manager, so this is set once here
            // before SetDocuments attaches an adapter.
            debtDocumentsRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));
            noDocumentsView = view.FindViewById<LinearLayout>(Resource.Id.ll_detail_no_files);
            noDocumentsText = view.FindViewById<TextView>(Resource.Id.tv_detail_no_files);

            // Both separators are toggled only by SetPaymentLetterData; the debt variant leaves
            // them as the layout defines them.
            separator = View.FindViewById<View>(Resource.Id.separator);
            footerSeparator = View.FindViewById<View>(Resource.Id.footer_separator);

            pageMoreInfo = view.FindViewById<LinearLayout>(Resource.Id.ll_page_more_info);
            moreInfoTitle = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_more_info_title);
            dropdownMoreInfo = view.FindViewById<ImageButton>(Resource.Id.ib_dropdown_debt_detail_info);
            dropdownMoreInfoDetail = view.FindViewById<LinearLayout>(Resource.Id.ll_dropdown_debt_detail_more_info);
            moreInfoText = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_more_info);

            debtFooter = view.FindViewById<LinearLayout>(Resource.Id.ll_pay_debt_warning_more_info);
            debtFooterTitle = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_warning_more_info_title);
            debtFooterText = view.FindViewById<TextView>(Resource.Id.tv_pay_debt_warning_more_info);
            debtFooterDownloadButton = view.FindViewById<Button>(Resource.Id.b_debt_more_info_download);
            debtFooterFractionButton = view.FindViewById<Button>(Resource.Id.b_debt_more_info_fraction);

            // The fill is chosen by detailType, not by which field is non-null; both fill methods
            // show the generic error dialog and return early when their object is null.
            if (detailType == PayDebtDetailPresenter.DetailType.DebtDetail)
            {
                SetData(debt);
            }
            else
            {
                SetPaymentLetterData(paymentLetter);
            }

            // This button uses the same iv_details_accordion id as dropdownImage, so the chevron
            // set in the handler changes the widget that was tapped.
            dropdownButton = view.FindViewById<ImageButton>(Resource.Id.iv_details_accordion);
            dropdownButton.Click += (e, o) =>
            {
                // Each click flips isDetailVisible and the panel's visibility together; starting
                // from false, the first click shows detailLayout with an up chevron and the second
                // hides it with a down chevron.
                if(isDetailVisible)
                {
                    detailLayout.Visibility = ViewStates.Gone;
                    isDetailVisible = false;
                } else
                {
                    detailLayout.Visibility = ViewStates.Visible;
                    isDetailVisible = true;
                }
                dropdownImage.SetImageResource(isDetailVisible ? Resource.Drawable.ic_chevron_up: Resource.Drawable.ic_chevron_down);
                // The accessibility description follows the new state, so a screen reader
                // announces whether the details panel is now open or closed.
                dropdownButton.ContentDescription = isDetailVisible ? "PaymentDetail.DetailsAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.DetailsAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();
            };
            // Same toggle pattern for the warning text, but with the dark chevron drawables and
            // the warning accessibility strings.
            warningDropdown.Click += (e, o) =>
            {
                if(isWarningVisible)
                {
                    warningDebtText.Visibility = ViewStates.Gone;
                    isWarningVisible = false;
                } else
                {
                    warningDebtText.Visibility = ViewStates.Visible;
                    isWarningVisible = true;
                }
                warningDropdown.SetImageResource(isWarningVisible ? Resource.Drawable.ic_chevron_up_dark : Resource.Drawable.ic_chevron_down_dark);
                warningDropdown.ContentDescription = isWarningVisible ? "PaymentDetail.WarningAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.WarningAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();
            };
            // Same toggle for the more-info block; since SetData collapses it, the first click
            // opens it.
            dropdownMoreInfo.Click += (e, o) =>
            {
                if (isMoreInfoVisible)
                {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Gone;
                    isMoreInfoVisible = false;
                }
                else
                {
                    dropdownMoreInfoDetail.Visibility = ViewStates.Visible;
                    isMoreInfoVisible = true;
                }
                dropdownMoreInfo.SetImageResource(isMoreInfoVisible ? Resource.Drawable.ic_chevron_up : Resource.Drawable.ic_chevron_down);
                dropdownMoreInfo.ContentDescription = isMoreInfoVisible ?  "PaymentDetail.MoreInfoAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.MoreInfoAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();
            };

            //Surcharge Extra Info
            var surchargeExtraInfo = view.FindViewById<ImageView>(Resource.Id.iv_surchage_amount);
            // The info icons have no text, so each gets its own accessibility description; a tap
            // only notifies the presenter of which amount row was asked about.
            surchargeExtraInfo.ContentDescription = "PaymentDetail.SurchageAmountInfoTitle.AccesibilityText".GetLocalizedString();
            surchargeExtraInfo.Click += (e, o) =>
            {
                presenter.SurchageAmountInfoClicked();
            };

            //Interest Extra INfo
            var interestExtraInfo = view.FindViewById<ImageView>(Resource.Id.iv_interests);
            interestExtraInfo.ContentDescription = "PaymentDetail.InterestInfoTitle.AccesibilityText".GetLocalizedString();
            interestExtraInfo.Click += (e, o) =>
            {
                presenter.InterestInfoClicked();
            };

            //Income Extra Info
            var incomeExtraInfo = view.FindViewById<ImageView>(Resource.Id.iv_income_amount_extra_info);
            incomeExtraInfo.ContentDescription = "PaymentDetail.IncomeInfoTitle.AccesibilityText".GetLocalizedString();
            incomeExtraInfo.Click += (e, o) =>
            {
                presenter.IncomeInfoClicked();
            };

            //Costs Extra Info
            var costsExtraInfo = view.FindViewById<ImageView>(Resource.Id.iv_costs);
            costsExtraInfo.ContentDescription = "PaymentDetail.CostsInfoTitle.AccesibilityText".GetLocalizedString();
            costsExtraInfo.Click += (e, o) =>
            {
                presenter.CostsInfoClicked();
            };

            // Positions are fixed: 0 shows detailView and 1 shows documentationView, and any other
            // position is ignored. Tapping the tab already selected raises TabReselected instead,
            // so the views stay as they are.
            tabLayout.TabSelected += (o, e) =>
            {
                switch (e.Tab.Position)
                {
                    case 0:
                        ShowDetailTab();
                        break;
                    case 1:
                        ShowDocumentationTab();
                        break;
                }
            };

            // Both footer buttons defer to the presenter; SetData may hide them depending on the
            // debt state and flags.
            debtFooterFractionButton.Click += (e, o) =>
            {
                presenter.DebtFooterFractionButtonClicked();
            };
            debtFooterDownloadButton.Click += (e, o) =>
            {
                presenter.DownloadDebtPayDocumentClicked();
            };

            // Marks the screen title as a heading for accessibility navigation, and makes taxTitle
            // focusable so accessibility focus can land on it.
            textTitle.SetAccessibilityHeadingApi(true);
            taxTitle.Focusable = true;
        }

        /// <summary>
        /// Sets the static labels after the base translations. It reads widget fields such as
        /// dropdownButton and tabLayout, so it needs AssingViews to have run first. It also reads
        /// the accordion flags, so running it again keeps the descriptions in step with the current
        /// open state.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            dropdownPaymentTitle.Text = "PaymentDetail.Details.Title".GetLocalizedString();
            principalAmountTitle.Text = "PaymentDetail.PrincipalAmount.Text".GetLocalizedString();
            rechargeAmountTitle.Text = "PaymentDetail.SurchageAmount.Text".GetLocalizedString();
            interestsTitle.Text = "PaymentDetail.Interest.Text".GetLocalizedString();
            incomeTitle.Text = "PaymentDetail.IncomeAmount.Text".GetLocalizedString();
            totalTitle.Text = "PaymentDetail.Total.Text".GetLocalizedString();

            additionalInfoTitle.Text = "PaymentDetail.AdditionalInformation.Text".GetLocalizedString();
            descriptionTitle.Text = "PaymentDetail.Description.Text".GetLocalizedString();
            periodTitle.Text = "PaymentDetail.Period.Text".GetLocalizedString();
            issuingEntityTitle.Text = "PaymentDetail.Agency.Text".GetLocalizedString();
            dateTitle.Text = "PaymentDetail.EndDate.Text".GetLocalizedString();
            costsTitle.Text = "PaymentDetail.ProcedureCost.Text".GetLocalizedString();

            // The back description is PreviousViewKey's localized text followed by the localized
            // back label, joined by a single space.
            buttonBack.ContentDescription = $"{PreviousViewKey.GetLocalizedString()} {"ACCESSIBILITY_BACK_BUTTON".GetLocalizedString()}";
            dropdownButton.ContentDescription = isDetailVisible ? "PaymentDetail.DetailsAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.DetailsAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();

            // Assumes the layout defines at least two tabs, matching the two positions handled by
            // the TabSelected handler.
            tabLayout.GetTabAt(0).SetText("PaymentDetail.Detail.Title".GetLocalizedString());
            tabLayout.GetTabAt(1).SetText("PaymentDetail.Documentation.Title".GetLocalizedString());
            noDocumentsText.Text = "PaymentDetail.NoDocumentation.Text".GetLocalizedString();

            debtFooterDownloadButton.Text = "PaymentDetail.Footer.DownloadButton.Text".GetLocalizedString();
            debtFooterFractionButton.Text = "PaymentDetail.Footer.FractionButton.Text".GetLocalizedString();

            moreInfoTitle.Text = "PaymentDetail.MoreInfoTitle.Text".GetLocalizedString();
            moreInfoTitle.ContentDescription = "PaymentDetail.MoreInfoTitle.AccesibilityText".GetLocalizedString();
            dropdownMoreInfo.ContentDescription = isMoreInfoVisible ? "PaymentDetail.MoreInfoAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.MoreInfoAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();
            warningDropdown.ContentDescription = isWarningVisible ? "PaymentDetail.WarningAccordionVisible.AccesibilityText".GetLocalizedString() : "PaymentDetail.WarningAccordionButtonNoVisible.AccesibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Fills every debt widget. On null it shows the generic error dialog, whose continue
        /// button calls presenter.BackClicked, and returns before touching any widget.
        /// </summary>
        public void SetData(DebtInfo debt)
        {
            if (debt == null)
            {
                ShowDialog("GenericErrorDialog.Title.Text", "GenericErrorDialog.Description.Text", "GenericErrorDialog.Continue.Text", () =>
               {
                   presenter.BackClicked();
               }, DialogType.Error);
                return;
            }

            codeTitle.Text = "PaymentDetail.Code.Text".GetLocalizedString();
            // CodDeute is converted with ToString, while the other text fields are assigned
            // directly from the debt.
            codeText.Text = debt.CodDeute.ToString();
            descriptionText.Text = debt.IdObtr;
            // Uses the custom pattern dd/MM/yyyy: two-digit day and month and a four-digit year.
            // In .NET the '/' in a custom pattern is replaced by the current culture's date
            // separator.
            dateText.Text = debt.DataVencimentValo.ToString("dd/MM/yyyy");
            issuingEntityText.Text = debt.OrganEmissor;
            // A null DataMeritacio shows "--", but an empty string is shown as it is, which leaves
            // the row blank.
            periodText.Text = debt.DataMeritacio != null ? debt.DataMeritacio : "--";
            // The same ConcepteTributari value fills both the toolbar title and the in-page
            // heading.
            textTitle.Text = debt.ConcepteTributari;
            taxTitle.Text = debt.ConcepteTributari;
            moreInfoText.Text = debt.AdditionalData;
            dropdownMoreInfoDetail.Visibility = ViewStates.Gone;
            // The additional info section is hidden when AdditionalData is null or empty;
            // otherwise its text is set above and stays collapsed until dropdownMoreInfo is
            // tapped.
            additionalInfoLayout.Visibility = string.IsNullOrEmpty(debt.AdditionalData) ? ViewStates.Gone : ViewStates.Visible;

            principalAmountText.Text = debt.ImportPrincipal.ToCurrencyString();

            // Each optional amount row is hidden when its value is exactly 0. For example,
            // ImportRecarrec of 0 hides the surcharge row and its text, while 12.30 shows the row
            // with that amount passed to ToCurrencyString.
            if (debt.ImportRecarrec == 0)
            {
                surchargeAmountLayout.Visibility = ViewStates.Gone;
                rechargeAmountText.Visibility = ViewStates.Gone;
            }
            else
            {
                surchargeAmountLayout.Visibility = ViewStates.Visible;
                rechargeAmountText.Text = debt.ImportRecarrec.ToCurrencyString();
            }
            // Interest row follows the same zero rule as the surcharge row, based on
            // ImportInteressos.
            if (debt.ImportInteressos == 0)
            {
                ineterestLayout.Visibility = ViewStates.Gone;
                interestsText.Visibility = ViewStates.Gone;
            }
            else
            {
                ineterestLayout.Visibility = ViewStates.Visible;
                interestsText.Text = debt.ImportInteressos.ToCurrencyString();
            }
            // The income row needs both a non-zero ImportIngressat and the DEBT_NO_PAGAT state.
            // The value is negated before formatting, so an ImportIngressat of 40 is passed as
            // -40.
            if (debt.ImportIngressat != 0 && debt.EstatDeute == DomainConstants.DEBT_NO_PAGAT)
            {
                incomeLayout.Visibility = ViewStates.Visible;
                incomeText.Text = (-debt.ImportIngressat).ToCurrencyString();
            } else
            {
                incomeLayout.Visibility = ViewStates.Gone;
                incomeText.Visibility = ViewStates.Gone;
            }
            // Costs row follows the same zero rule, based on ImportCostes.
            if (debt.ImportCostes == 0)
            {
                costsLayout.Visibility = ViewStates.Gone;
                costsText.Visibility = ViewStates.Gone;
            } else
            {
                costsLayout.Visibility = ViewStates.Visible;
                costsText.Text = debt.ImportCostes.ToCurrencyString();
            }

            // LinkMovementMethod makes links inside the HTML footer text tappable; without it,
            // spans from HtmlCompat.FromHtml would render but not respond to taps.
            debtFooterText.MovementMethod = LinkMovementMethod.Instance;

            // In the DEBT_NO_PAGAT state, the headline amount and the total both show
            // ImportPendent and the button offers payment. The button click still goes to
            // presenter.PayClicked in every state, so the presenter must tell the cases apart.
            if (debt.EstatDeute == DomainConstants.DEBT_NO_PAGAT)
            {
                pendingAmountTitle.Text = "PaymentDetail.Import.Text".GetLocalizedString();
                pendingAmountText.Text = debt.ImportPendent.ToCurrencyString();
                totalText.Text = debt.ImportPendent.ToCurrencyString();
                buttonPay.Text = "PaymentDetail.Button.Text".GetLocalizedString();
                buttonPay.ContentDescription = "PaymentDetail.Button.AccesibilityText".GetLocalizedString();
            }
            else
            {
                // In any other state, the headline shows ImportIngressat with the paid label and
                // the total shows TotalDebtImport instead of ImportPendent.
                pendingAmountTitle.Text = "PaymentDetail.ImportPayed.Text".GetLocalizedString();
                pendingAmountText.Text = debt.ImportIngressat.ToCurrencyString();
                totalText.Text = debt.TotalDebtImport.ToCurrencyString();
                // The button becomes the receipt download here and is hidden when
                // IdInternJustificant is null or empty; its text is still set either way.
                if (string.IsNullOrEmpty(debt.IdInternJustificant))
                {
                    buttonPay.Visibility = ViewStates.Gone;
                }
                buttonPay.Text = "MyData.ConfirmationDownloadReceiptButton.Text".GetLocalizedString();
                buttonPay.ContentDescription = "MyData.ConfirmationDownloadReceiptButton.AccesibilityText".GetLocalizedString();
                // Outside DEBT_NO_PAGAT the footer keeps only its title and HTML text, and both
                // footer buttons are hidden.
                debtFooterTitle.Text = "PaymentDetail.FooterMoreInfo.Title.Text".GetLocalizedString();
                debtFooterText.TextFormatted = HtmlCompat.FromHtml("PaymentDetail.FooterPayed.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                debtFooterDownloadButton.Visibility = ViewStates.Gone;
                debtFooterFractionButton.Visibility = ViewStates.Gone;
            }

            // Banner variants are checked in the order TeTrava, TeFraccionament,
            // EnFaseEmbargament, then a default, and only the first true flag applies. For
            // example, a debt with both TeTrava and TeFraccionament true gets the red variant
            // only.
            if (debt.EstatDeute == DomainConstants.DEBT_NO_PAGAT)
            {
                warningDebtLayout.Visibility = ViewStates.Visible;
                // Link handling is enabled before any variant sets text, because the red and
                // default variants assign HTML that can carry links.
                warningDebtText.MovementMethod = LinkMovementMethod.Instance;

                // The red variant hides the pay button and both footer buttons, overriding the pay
                // button setup done above.
                if (debt.TeTrava)
                {
                    warningDebtLayout.SetBackgroundResource(Resource.Drawable.bg_debt_warning_red);
                    warningDebtTitle.Text = "PayDebtRedWarning.Title".GetLocalizedString();
                    warningDebtText.TextFormatted = HtmlCompat.FromHtml("PayDebtRedWarning.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    buttonPay.Visibility = ViewStates.Gone;
                    warningDebtImage.SetImageResource(Resource.Drawable.ic_warning_circle_red);
                    debtFooterTitle.Text = "PaymentDetail.FooterMoreInfo.Title.Text".GetLocalizedString();
                    debtFooterText.TextFormatted = HtmlCompat.FromHtml("PaymentDetail.Footer.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    debtFooterDownloadButton.Visibility = ViewStates.Gone;
                    debtFooterFractionButton.Visibility = ViewStates.Gone;
                } else if (debt.TeFraccionament)
                {
                    // This variant hides only the fraction button, so the download button keeps
                    // whatever visibility it already had.
                    warningDebtLayout.SetBackgroundResource(Resource.Drawable.bg_debt_warning_blue);
                    warningDebtTitle.Text = "PayDebtBlueWarning.Title".GetLocalizedString();
                    // The blue and yellow variants assign plain Text, so any markup in their
                    // strings is shown literally, while the red and default variants parse HTML.
                    warningDebtText.Text = "PayDebtBlueWarning.Text".GetLocalizedString();
                    warningDebtImage.SetImageResource(Resource.Drawable.ic_warning_circle_blue_2);
                    debtFooterTitle.Text = "PaymentDetail.Footer.Title.Text".GetLocalizedString();
                    debtFooterText.TextFormatted = HtmlCompat.FromHtml("PaymentDetail.Footer.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    debtFooterFractionButton.Visibility = ViewStates.Gone;
                } else if (debt.EnFaseEmbargament)
                {
                    // The yellow variant and the default share the same background and icon; they
                    // differ in the title key and in whether the body text is parsed as HTML.
                    warningDebtLayout.SetBackgroundResource(Resource.Drawable.bg_debt_warning_yellow);
                    warningDebtTitle.Text = "PayDebtYellowWarning.Title".GetLocalizedString();
                    warningDebtText.Text = "PayDebtYellowWarning.Text".GetLocalizedString();
                    warningDebtImage.SetImageResource(Resource.Drawable.ic_warning_circle_yellow);
                    debtFooterTitle.Text = "PaymentDetail.Footer.Title.Text".GetLocalizedString();
                    debtFooterText.TextFormatted = HtmlCompat.FromHtml("PaymentDetail.Footer.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                }
                else
                {
                    warningDebtLayout.SetBackgroundResource(Resource.Drawable.bg_debt_warning_yellow);
                    warningDebtTitle.Text = "PayDebtNotPayedWarning.Title".GetLocalizedString();
                    warningDebtText.TextFormatted = HtmlCompat.FromHtml("PayDebtNotPayedWarning.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                    warningDebtImage.SetImageResource(Resource.Drawable.ic_warning_circle_yellow);
                    debtFooterTitle.Text = "PaymentDetail.Footer.Title.Text".GetLocalizedString();
                    debtFooterText.TextFormatted = HtmlCompat.FromHtml("PaymentDetail.Footer.Text".GetLocalizedString(), HtmlCompat.FromHtmlModeCompact);
                }
            }
        }

        /// <summary>
        /// Reuses the debt layout for a payment letter. It hides the tabs, warning banner, amount
        /// breakdown, more-info section and footer, shows the top separator, and fills only the
        /// titles, code, amount and pay button. A null letter gets the same error dialog as
        /// SetData.
        /// </summary>
        private void SetPaymentLetterData(PaymentLetter paymentLetter)
        {
            if(paymentLetter == null)
            {
                ShowDialog("GenericErrorDialog.Title.Text", "GenericErrorDialog.Description.Text", "GenericErrorDialog.Continue.Text", () =>
                {
                    presenter.BackClicked();
                }, DialogType.Error);
                return;
            }

            tabLayout.Visibility = ViewStates.Gone;
            warningDebtLayout.Visibility = ViewStates.Gone;
            pageImportDetail.Visibility = ViewStates.Gone;
            pageMoreInfo.Visibility = ViewStates.Gone;
            debtFooter.Visibility = ViewStates.Gone;
            separator.Visibility = ViewStates.Visible;
            footerSeparator.Visibility = ViewStates.Gone;

            // Both titles use the same localized payment letter title instead of a value from the
            // letter.
            textTitle.Text = "PaymentDetail.PaymentLetter.Title".GetLocalizedString();
            taxTitle.Text = "PaymentDetail.PaymentLetter.Title".GetLocalizedString();

            // The code label depends on RequestInfo.SearchBy. If it is neither REFERENCE nor
            // RECEIPT, codeTitle keeps whatever text it already had.
            if (paymentLetter.RequestInfo.SearchBy == SearchBy.REFERENCE)
            {
                codeTitle.Text = "PaymentDetail.Reference.Text".GetLocalizedString();
            }
            else if (paymentLetter.RequestInfo.SearchBy == SearchBy.RECEIPT)
            {
                codeTitle.Text = "PaymentDetail.Receipt.Text".GetLocalizedString();
            }
            // Referencia is shown as the code in both search modes; only the label above it
            // changes.
            codeText.Text = paymentLetter.Referencia;
            pendingAmountTitle.Text = "PaymentDetail.PaymentLetterImport.Text".GetLocalizedString();
            pendingAmountText.Text = paymentLetter.ImportCobrament.ToCurrencyString();
            // The button gets the same pay text and description as an unpaid debt, and its click
            // goes to presenter.PayClicked.
            buttonPay.Text = "PaymentDetail.Button.Text".GetLocalizedString();
            buttonPay.ContentDescription = "PaymentDetail.Button.AccesibilityText".GetLocalizedString();

        }

        /// <summary>
        /// Only a non-empty sequence changes anything. The documents are copied into a list and
        /// wrapped in a new adapter whose downloadClicked forwards the tapped item to
        /// presenter.DownloadDebtDocument. The list then replaces the no-documents view. An empty
        /// sequence leaves both views as they were.
        /// </summary>
        public void SetDocuments(IEnumerable<DebtDocument> documents)
        {
            if (Enumerable.Count(documents) > 0)
            {
                debtDocumentsList = documents.ToList();
                // Each call builds a new adapter and handler, so calling this again replaces the
                // previous list instead of appending to it.
                debtDocumentsAdapter = new DebtDocumentsAdapter(debtDocumentsList);
                debtDocumentsRecyclerView.SetAdapter(debtDocumentsAdapter);
                debtDocumentsAdapter.downloadClicked += (o, e) =>
                {
                    presenter.DownloadDebtDocument(e);
                };
                noDocumentsView.Visibility = ViewStates.Gone;
                debtDocumentsRecyclerView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// The two tab views are swapped together, so after either call exactly one of detailView
        /// and documentationView is visible.
        /// </summary>
        private void ShowDetailTab()
        {
            detailView.Visibility = ViewStates.Visible;
            documentationView.Visibility = ViewStates.Gone;
        }

        private void ShowDocumentationTab()
        {
            documentationView.Visibility = ViewStates.Visible;
            detailView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Delegates to the CreateAndShowSimpleDialog extension. When no accessibility label is
        /// given, the button title is passed in its place.
        /// </summary>
        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DialogType type, String btnActionAccessibilityLabel = null)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, null, false, btnActionAccessibilityLabel ?? btnTitle);
        }

        /// <summary>
        /// Builds a BaseErrorDialog of type EXIT with a dialog_exit body. Description and both
        /// button labels are treated as localization keys and resolved here, while title goes to
        /// the dialog constructor unchanged.
        /// </summary>
        public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DialogType type)
        {
            BaseErrorDialog dialog = new BaseErrorDialog(DialogType.EXIT, title, null, false, false);
            var viewDialog = LayoutInflater.Inflate(Resource.Layout.dialog_exit, null);
            var descriptionText = viewDialog.FindViewById<TextView>(Resource.Id.tv_exit_description);
            var accept = viewDialog.FindViewById<Button>(Resource.Id.b_exit_accept);
            var cancel = viewDialog.FindViewById<Button>(Resource.Id.b_exit_cancel);
            // Accept dismisses the dialog before running btnAction, so the action runs after the
            // dialog has been dismissed; cancel only dismisses.
            accept.Click += (e, o) =>
            {
                dialog.Dismiss();
                btnAction.Invoke();
            };
            cancel.Click += (e, o) =>
            {
                dialog.Dismiss();
            };
            descriptionText.Text = description.GetLocalizedString();
            accept.Text = btnTitle.GetLocalizedString();
            cancel.Text = btnCancel.GetLocalizedString();
            dialog.SetContent(viewDialog);
            // The dialog is shown through a transaction from FragmentManager under the tag
            // "webview_dialog".
            var tra = FragmentManager.BeginTransaction();
            dialog.Show(tra, "webview_dialog");
        }
    }
}
