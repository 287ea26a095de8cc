/*
 * Builds a home-screen debts section that switches between a "pay" prompt (payLayout) and a pager
 * of debt cards (debtsLayout). SetDebts decides which one shows, based on totalDebts. When it is
 * positive, a DebtsPagerAdapter is built over the list: one card per debt plus a trailing "more"
 * page. Each card's status badge and pay button depend on flags on the debt. The adapter's Pay,
 * Detail and "more" clicks are re-raised as this view's events, together with a separate
 * ShowPayClicked from the pay prompt's button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.ViewPager.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Utils;
using DRADETO.Droid.Utils;
using DRADETO.UI.Controls;

namespace DRADETO.Droid.UI.Features.Home
{
    [Register("dradeto.views.HomePayView")]
    public class HomePayView : LinearLayout
    {
        /// <summary>
        /// Creates page views for debt cards, plus a final "more" page at position data.Count.
        /// </summary>
        public class DebtsPagerAdapter : PagerAdapter
        {
            public event EventHandler ShowDebtsClicked;
            public event EventHandler<DebtInfo> PayDebtClicked;
            public event EventHandler<DebtInfo> DebtClicked;

            Context activity;
            LayoutInflater layoutInflater;
            /// <summary>
            /// This holds the caller's list reference, and Count and the handlers read it live.
            /// </summary>
            List<DebtInfo> data;

            public DebtsPagerAdapter(Context activity, List<DebtInfo> data)
            {
                this.activity = activity;
                this.data = data;
            }

            public override int Count
            {
                // The "more" page is added on top of the debts. For example, 3 debts give 4 pages,
                // and an empty list gives only the "more" page.
                get { return data.Count + 1; }
            }

            public override Boolean IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                // The trailing page reuses the news "more" cell layout but sets debt-specific
                // texts and raises ShowDebtsClicked.
                if (position == data.Count)
                {
                    layoutInflater = (LayoutInflater)this.activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                    View viewLast = layoutInflater.Inflate(Resource.Layout.home_news_last_cell, container, false);

                    TextView textMore = viewLast.FindViewById<TextView>(Resource.Id.separated_menu_item_text);
                    viewLast.FindViewById(Resource.Id.news_cell_base).SetOnClickListener(new ActionClickListener(() =>
                    {
                        ShowDebtsClicked?.Invoke(this, EventArgs.Empty);
                    }));

                    textMore.Text = "Home.DebtsMore.Text".GetLocalizedString();
                    textMore.ContentDescription = "Home.DebtsMore.AccesibilityText".GetLocalizedString();
                    container.AddView(viewLast);
                    return viewLast;
                }

                // The card is inflated unattached and added to the container near the end, as the
                // PagerAdapter contract requires.
                layoutInflater = (LayoutInflater)this.activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                View view = layoutInflater.Inflate(Resource.Layout.home_debt_item, container, false);

                LinearLayout viewIn = (LinearLayout)view.FindViewById(Resource.Id.news_cell_base);
                LinearLayout viewBotBar = (LinearLayout)view.FindViewById(Resource.Id.debt_detail_bar);
                Button buttonDetail = (Button)view.FindViewById(Resource.Id.button_detail);
                Button buttonPay = (Button)view.FindViewById(Resource.Id.button_pay);
                TextView title = (TextView)view.FindViewById(Resource.Id.debt_title);
                TextView amount = (TextView)view.FindViewById(Resource.Id.debt_amount);
                TextView amountTitle = (TextView)view.FindViewById(Resource.Id.amount_title);
                LinearLayout indicator = (LinearLayout)view.FindViewById(Resource.Id.indicator_layout);
                TextView stateText = (TextView)view.FindViewById(Resource.Id.indicator_text);
                ImageView statusIndicator = (ImageView)view.FindViewById(Resource.Id.indicator);
                ImageView armTrava = view.FindViewById<ImageView>(Resource.Id.indicator_arm_trava);

                // The bank icon is the filled variant when TeTrava is set and the outline variant
                // otherwise.
                statusIndicator.SetImageResource(data[position].TeTrava ? Resource.Drawable.FS_payments_icon_bank_s : Resource.Drawable.FS_payments_icon_bank_outline_s);

                buttonDetail.Text = "Home.PendingPaymentDetailButton.Text".GetLocalizedString();
                // The detail button's spoken label includes the debt's ConcepteTributari.
                buttonDetail.ContentDescription = string.Format("Home.PendingPaymentDetailButton.AccesibilityText".GetLocalizedString(), data[position].ConcepteTributari);
                buttonPay.Text = "Home.PendingPayButton.Text".GetLocalizedString();
                // The pay button's spoken label uses the 1-based position, so the third card
                // passes "3".
                buttonPay.ContentDescription = string.Format("Home.PendingPayButton.AccesibilityText".GetLocalizedString(), (position + 1).ToString());
                amountTitle.Text = "Home.PendingAmount.Text".GetLocalizedString();
                title.Text = data[position].ConcepteTributari;
                amount.Text = data[position].ImportPendent.ToCurrencyString();
                // These are the baseline background colors and pay-button visibility. The TeTrava
                // branch below overrides them.
                viewIn.SetBackgroundColor(Color.White);
                viewBotBar.SetBackgroundColor(Color.ParseColor("#faf9f9"));
                buttonPay.Visibility = ViewStates.Visible;

                // Only the first matching flag applies, in the order TeTrava, TeFraccionament,
                // EnFaseEmbargament, then the default. A debt with both TeTrava and
                // TeFraccionament shows only the TeTrava state.
                if (data[position].TeTrava)
                {
                    indicator.SetBackgroundResource(Resource.Drawable.rounded_square_red);
                    stateText.Text = "DebtItem.Status.Foreclosure".GetLocalizedString();
                    stateText.SetTextColor(Color.ParseColor("#a30014"));
                    // With the pay button gone, a TeTrava card cannot raise PayDebtClicked, though
                    // its detail button still works.
                    buttonPay.Visibility = ViewStates.Gone;
                    viewIn.SetBackgroundColor(Color.ParseColor("#f5f5f5"));
                    viewBotBar.SetBackgroundColor(Color.ParseColor("#f5f5f5"));
                    // armTrava gets an image only in this branch, and other cards keep its layout
                    // default.
                    armTrava.SetImageResource(Resource.Drawable.Trava);
                }
                else if (data[position].TeFraccionament)
                {
                    indicator.SetBackgroundResource(Resource.Drawable.rounded_square_blue);
                    stateText.Text = "DebtItem.Status.Postponed".GetLocalizedString();
                    stateText.SetTextColor(Color.ParseColor("#004e9b"));
                }
                else if (data[position].EnFaseEmbargament)
                {
                    indicator.SetBackgroundResource(Resource.Drawable.rounded_square_orange);
                    stateText.Text = "DebtItem.Status.InPhase".GetLocalizedString();
                    stateText.SetTextColor(Color.ParseColor("#7a4b00"));
                }
                else
                {
                    indicator.SetBackgroundResource(Resource.Drawable.rounded_square_orange);
                    stateText.Text = "DebtItem.Status.NotPayed".GetLocalizedString();
                    stateText.SetTextColor(Color.ParseColor("#7a4b00"));
                }
                // The handlers capture position and read data[position] when tapped.
                buttonPay.SetOnClickListener(new ActionClickListener(() =>
                {
                    PayDebtClicked?.Invoke(this, data[position]);
                }));

                buttonDetail.SetOnClickListener(new ActionClickListener(() =>
                {
                    DebtClicked?.Invoke(this, data[position]);
                }));

                container.AddView(view);
                return view;
            }

            /// <summary>
            /// This removes the page view added in InstantiateItem. The container must be the
            /// ViewPager.
            /// </summary>
            public override void DestroyItem(View container, int position, Java.Lang.Object @object)
            {
                ((ViewPager)container).RemoveView((View)@object);
            }
        }

        TextView textDebts;
        ImageButton buttonDebts;
        Button buttonPay;
        TextView text;
        /// <summary>
        /// payLayout and debtsLayout are shown one at a time, and SetDebts switches between them.
        /// </summary>
        View payLayout;
        View debtsLayout;
        ViewPager viewPager;
        DebtsPagerAdapter pagerAdapter;
        CirclePageIndicator indicator;

        public event EventHandler ShowDebtsClicked;
        public event EventHandler ShowPayClicked;
        public event EventHandler<DebtInfo> PayDebtClicked;
        public event EventHandler<DebtInfo> DebtClicked;

        public HomePayView(Context context) : base(context)
        {
            Init();
        }

        public HomePayView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public HomePayView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public HomePayView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        /// <summary>
        /// Init does not touch the two layouts' visibility, so they keep their XML state until
        /// SetDebts runs.
        /// </summary>
        void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(Resource.Layout.home_pay_layout, this, true);

            textDebts = FindViewById<TextView>(Resource.Id.home_debts_text);
            buttonDebts = FindViewById<ImageButton>(Resource.Id.imgBtn_show_debts_header);
            buttonDebts.Click += delegate
            {
                ShowDebtsClicked?.Invoke(this, EventArgs.Empty);
            };
            text = FindViewById<TextView>(Resource.Id.home_pay_text);
            buttonPay = FindViewById<Button>(Resource.Id.button_pay);
            buttonPay.Click += delegate
            {
                ShowPayClicked?.Invoke(this, EventArgs.Empty);
            };
            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager_debts);
            indicator = FindViewById<CirclePageIndicator>(Resource.Id.view_pager_indicator_debts);
            payLayout = FindViewById(Resource.Id.pay_layout);
            debtsLayout = FindViewById(Resource.Id.debts_layout);
        }

        public void ApplyTranslates()
        {
            textDebts.Text = "Home.HeaderDebts.Text".GetLocalizedString();
            // The pay prompt text is parsed as HTML in legacy mode (flag 0).
            text.TextFormatted = HtmlCompat.FromHtml("Home.Pay.Text".GetLocalizedString(), 0);
            buttonDebts.ContentDescription = "Home.ButtonDebts.AccesibilityText".GetLocalizedString();
            buttonPay.Text = "Home.ButtonPay.Text".GetLocalizedString();
            buttonPay.ContentDescription = "Home.ButtonPay.AccesibilityText".GetLocalizedString();
        }

        /// <summary>
        /// totalDebts decides the mode and the header count independently of debts.Count. For
        /// example, totalDebts 7 with 3 items shows 7 in the header and 4 pages.
        /// </summary>
        public void SetDebts(List<DebtInfo> debts, int totalDebts)
        {
            // Only a positive total shows the pager. Zero or negative values take the else branch.
            if (totalDebts > 0)
            {
                textDebts.Text = string.Format("Home.HeaderDebtsMultiple.Text".GetLocalizedString(), totalDebts.ToString());
            }
            else
            {
                // This path returns before any adapter is built, so debts may be null here and an
                // earlier adapter stays on the hidden pager.
                textDebts.Text = "Home.HeaderDebts.Text".GetLocalizedString();
                payLayout.Visibility = ViewStates.Visible;
                debtsLayout.Visibility = ViewStates.Gone;
                return;
            }
            // From here on, debts must not be null, because the adapter's Count reads debts.Count.
            this.pagerAdapter = new DebtsPagerAdapter(this.Context, debts);
            this.pagerAdapter.PayDebtClicked += (o, info) =>
            {
                PayDebtClicked?.Invoke(this, info);
            };
            this.pagerAdapter.DebtClicked += (o, info) =>
            {
                DebtClicked?.Invoke(this, info);
            };
            this.pagerAdapter.ShowDebtsClicked += (o, e) =>
            {
                ShowDebtsClicked?.Invoke(this, EventArgs.Empty);
            };
            // The adapter is attached before the indicator binds to the pager, and then the pager
            // replaces the pay prompt.
            this.viewPager.Adapter = pagerAdapter;
            this.indicator.setViewPager(this.viewPager);
            payLayout.Visibility = ViewStates.Gone;
            debtsLayout.Visibility = ViewStates.Visible;
        }
    }
}
