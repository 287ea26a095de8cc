/*
 * A home-screen card that shows a header with an arrow button and a ViewPager of tax pages, with a
 * circle indicator underneath. SetTaxes installs a TaxesPagerAdapter built on the given list. The
 * adapter adds one extra final "see all" page and raises events for each page's buttons. The card
 * re-raises those events as its own. The one exception is the "more info" request: the card first
 * shows a confirmation dialog and raises TaxInfoClicked only if the user continues. The header
 * texts are set by ApplyTranslates. Each pager page gets its texts when the page is instantiated.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using Droid.UI;

namespace DRADETO.Droid.UI.Features.Home
{
    #nullable enable
    /// <summary>
    /// Registers the Java class name, so XML layouts can declare this view as
    /// dradeto.views.HomeTaxesView.
    /// </summary>
    [Register("dradeto.views.HomeTaxesView")]
    public class HomeTaxesView : LinearLayout
    {
        private TextView textTaxes;
        private ImageButton buttonTaxes;

        private ViewPager viewPager;
        /// <summary>
        /// Stays null until SetTaxes runs. Each SetTaxes call replaces it with a new adapter.
        /// </summary>
        private TaxesPagerAdapter? pagerAdapter;
        private DRADETO.UI.Controls.CirclePageIndicator indicator;

        /// <summary>
        /// Raised by the header arrow button. It is separate from ShowAllTaxesExternallyClicked,
        /// which comes from the pager's final "see all" page.
        /// </summary>
        public event EventHandler ShowTaxesClicked;
        public event EventHandler ShowAllTaxesExternallyClicked;
        public event EventHandler<TaxInfo> TaxClicked;
        public event EventHandler<TaxInfo> TaxInfoClicked;
        public event EventHandler<TaxInfo> XatbotClicked;

        public HomeTaxesView(Context context) : base(context)
        {
            Init();
        }
        public HomeTaxesView(Context context, IAttributeSet attrs) : base(context, attrs) 
        { 
            Init();
        }
        public HomeTaxesView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) 
        {
            Init();
        }
        public HomeTaxesView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) 
        {
            Init();
        }
        /// <summary>
        /// Every constructor calls this. It inflates home_taxes_card with attachToRoot set to true,
        /// so the card's children become children of this LinearLayout and FindViewById on this
        /// view finds them.
        /// </summary>
        private void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.home_taxes_card, this, true);

            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            indicator = FindViewById<DRADETO.UI.Controls.CirclePageIndicator>(Resource.Id.indicator);

            textTaxes = FindViewById<TextView>(Resource.Id.home_taxes_text);
            buttonTaxes = FindViewById<ImageButton>(Resource.Id.ic_right_taxes);

            buttonTaxes.Click += (o, e) =>
            {
                ShowTaxesClicked?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Only the header label and the arrow's accessibility text are set here. The pager pages
        /// get their strings in InstantiateItem.
        /// </summary>
        public void ApplyTranslates()
        {
            textTaxes.Text = LocalizationExtension.GetLocalizedString("Home.HeaderTaxes.Text");
            buttonTaxes.ContentDescription = LocalizationExtension.GetLocalizedString("Home.HeaderTaxesButton.AccesibilityText");
        }
        
        /// <summary>
        /// Builds a new adapter over the given list, subscribes to its four events and installs it
        /// in the pager. ShowTaxesClicked, TaxClicked and XatbotClicked are passed straight through
        /// with the card as sender. TaxInfoClicked is held back behind a confirmation dialog.
        /// </summary>
        public void SetTaxes(List<TaxInfo> taxes)
        {
            pagerAdapter = new TaxesPagerAdapter(Context, taxes);
            pagerAdapter.ShowTaxesClicked += (o,info) => 
            {
                ShowAllTaxesExternallyClicked?.Invoke(this, info);
            };
            pagerAdapter.TaxClicked += (o, info) =>
            {
                TaxClicked?.Invoke(this, info);
            };
            pagerAdapter.TaxInfoClicked += (o, info) =>
            {
                // A "more info" click does not go out at once. A dialog with continue and cancel
                // buttons, inflated from alert_webview_close_app, asks first.
                var customDialog = new BaseErrorDialog(Domain.DomainConstants.DialogType.NORMAL_DIALOG, "Webview.Dialog.Title.Text", null, false,false);

                var customDialogView = LayoutInflater.From(Context).Inflate(Resource.Layout.alert_webview_close_app, null);
                var description = customDialogView.FindViewById<TextView>(Resource.Id.alert_dialog_description);
                var buttonContinue = customDialogView.FindViewById<Button>(Resource.Id.buttonAcceptAlert);
                var buttonCancel = customDialogView.FindViewById<Button>(Resource.Id.buttonCancelAlert);

                // Continue closes the dialog and then raises TaxInfoClicked with the tax of the
                // page that was clicked. Cancel only closes the dialog, so the click never reaches
                // the card's subscribers.
                buttonContinue.Click += (e, x) =>
                {
                    customDialog.Dismiss();
                    TaxInfoClicked?.Invoke(this, info);
                };

                buttonCancel.Click += (e, y) =>
                {
                    customDialog.Dismiss();

                };

                description.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Description.Text");
                buttonContinue.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Continue.Text");
                buttonCancel.Text = LocalizationExtension.GetLocalizedString("Webview.Dialog.Cancel.Text");


                customDialog.SetContent(customDialogView);
                // The hosting Context is cast to BasicActivity so the dialog can be shown through
                // its SupportFragmentManager. If the card sits in any other kind of context, this
                // cast throws when "more info" is pressed.
                var fragmentTransaction = ((BasicActivity)Context).SupportFragmentManager.BeginTransaction();
                customDialog.Show(fragmentTransaction, "webview_dialog");
            };
            pagerAdapter.XatbotClicked += (o, info) =>
            {
                XatbotClicked?.Invoke(this, info);
            };

            viewPager.Adapter = pagerAdapter;
            indicator.setViewPager(viewPager);
        }

        /// <summary>
        /// Turns each TaxInfo into a pager page, plus one trailing page that opens the full list.
        /// Pages are plain Views that serve as their own key objects. The adapter keeps the list it
        /// was given and reads it by position, both when a page is built and when a click happens.
        /// </summary>
        public class TaxesPagerAdapter : PagerAdapter
        {
            private Context? activity;
            private LayoutInflater? layoutInflater;
            private List<TaxInfo> data;
            public event EventHandler ShowTaxesClicked;
            public event EventHandler<TaxInfo> TaxClicked;
            public event EventHandler<TaxInfo> TaxInfoClicked;
            public event EventHandler<TaxInfo> XatbotClicked;

            public TaxesPagerAdapter(Context? activity, List<TaxInfo> data)
            {
                this.activity = activity;
                this.data = data;
            }
            /// <summary>
            /// One more than the number of taxes, for the trailing "see all" page. With 3 taxes,
            /// Count is 4: positions 0 to 2 are tax pages and position 3 is the "see all" page. An
            /// empty list yields a single "see all" page.
            /// </summary>
            public override int Count
            {
                get
                {
                    return data.Count+1;
                }
            }
            /// <summary>
            /// InstantiateItem returns the page View itself as the key, so the pager matches a page
            /// to its key by reference equality.
            /// </summary>
            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }
            /// <summary>
            /// The last position (data.Count) gets the "see all" page; every lower position gets a
            /// tax page. Pages are inflated with attachToRoot set to false and then added to the
            /// container explicitly. The returned View is also the key that IsViewFromObject and
            /// DestroyItem receive.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                if (position == data.Count)
                {
                    // The inflater is fetched again from the application context on every call,
                    // and the field is overwritten each time.
                    layoutInflater = (LayoutInflater)activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                    var seeAllTaxesPage = layoutInflater.Inflate(Resource.Layout.item_see_all_taxes, container, false);
                    TextView textMore = seeAllTaxesPage.FindViewById<TextView>(Resource.Id.home_taxes_more_text);
                    LinearLayout rootMoreView = seeAllTaxesPage.FindViewById<LinearLayout>(Resource.Id.rootMoreView);
                    // Tapping anywhere on this page's root layout raises ShowTaxesClicked with
                    // empty arguments. The card forwards that as ShowAllTaxesExternallyClicked.
                    rootMoreView.SetOnClickListener(new ActionClickListener(() =>
                    {
                        ShowTaxesClicked?.Invoke(this, EventArgs.Empty);
                    }));
                    textMore.Text = LocalizationExtension.GetLocalizedString("Home.TributsMore.Text");
                    textMore.ContentDescription = LocalizationExtension.GetLocalizedString("Home.TributsMore.AccesibilityText");
                    container.AddView(seeAllTaxesPage);
                    return seeAllTaxesPage;
                }

                layoutInflater = (LayoutInflater)activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                var taxItemPage = layoutInflater.Inflate(Resource.Layout.item_tax, container, false);
                ImageView imageBackground = taxItemPage.FindViewById<ImageView>(Resource.Id.iv_background);
                ImageView textIcon = taxItemPage.FindViewById<ImageView>(Resource.Id.imgIcon);
                TextView textTaxDescription = taxItemPage.FindViewById<TextView>(Resource.Id.text_description);

                Button btnTaxGoTo = taxItemPage.FindViewById<Button>(Resource.Id.buttonTaxGoTo);
                Button btnTaxMoreInfo = taxItemPage.FindViewById<Button>(Resource.Id.buttonTaxMoreInfo);

                LinearLayout XatbotView = taxItemPage.FindViewById<LinearLayout>(Resource.Id.linearHelp);
                TextView descriptionHelpText = taxItemPage.FindViewById<TextView>(Resource.Id.descriptionHelpText);
                Button buttonHelp = taxItemPage.FindViewById<Button>(Resource.Id.buttonHelp);

                // Icon and TaxIcon are drawable resource names looked up at runtime. GetIdentifier
                // returns 0 when no drawable has that name, so id > 0 leaves the layout's default
                // image in place.
                int id = activity.Resources.GetIdentifier(data[position].Icon, "drawable", activity.PackageName);
                if (id > 0)
                {
                    imageBackground.SetImageResource(id);
                }
                id = activity.Resources.GetIdentifier(data[position].TaxIcon, "drawable", activity.PackageName);
                if (id > 0)
                {
                    textIcon.SetImageResource(id);
                }



                // The tax's Description is a localization key. Its text is parsed as HTML, and
                // flag 0 is the legacy HtmlCompat mode, so markup in the string is rendered.
                textTaxDescription.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString(data[position].Description), 0);

                btnTaxMoreInfo.Text = LocalizationExtension.GetLocalizedString("TAX.MoreInfo.Text");
                // The title key is built from the tax type. For a Type of CO2 it is
                // "TAX.CO2.Title". The title is used only inside the accessibility text below.
                string taxTitle = LocalizationExtension.GetLocalizedString("TAX." + data[position].Type.ToString()+".Title");
                // The accessibility format string receives the tax title as {0} and the "more
                // info" label as {1}. A comma and a separate hint string are then appended.
                btnTaxMoreInfo.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("TAX.MoreInfo.AccesibilityText"), taxTitle, LocalizationExtension.GetLocalizedString("TAX.MoreInfo.Text")) + "," + LocalizationExtension.GetLocalizedString("TAX.MoreInfo.AccesibilityHint.Text");

                // The click handlers capture position and read data[position] when the click
                // happens. They therefore report whatever the list holds at that index at that
                // moment.
                btnTaxMoreInfo.SetOnClickListener(new ActionClickListener(() =>
                                {
                                    TaxInfoClicked?.Invoke(this, data[position]);
                                }));

                btnTaxGoTo.Text = LocalizationExtension.GetLocalizedString(data[position].ButtonText);

                

                // Tax type CO2 gets its own accessibility text for the main button. Every other
                // type shares the TAX.Button620 key.
                if (data[position].Type == TaxType.CO2)
                {
                    btnTaxGoTo.ContentDescription = LocalizationExtension.GetLocalizedString("TAX.ButtonCO2.AccesibilityText");
                }
                else
                {
                    btnTaxGoTo.ContentDescription = LocalizationExtension.GetLocalizedString("TAX.Button620.AccesibilityText");
                }

                btnTaxGoTo.SetOnClickListener(new ActionClickListener(() =>
                {
                    TaxClicked?.Invoke(this, data[position]);
                }));

                //XATBOT
                if (data[position].XatBotAvailable)
                {
                    // The help block appears only when XatBotAvailable is true, with its title and
                    // button text taken from the tax's own keys. Otherwise it is Gone, so it takes
                    // no space and its button gets no listener.
                    XatbotView.Visibility = ViewStates.Visible;
                    descriptionHelpText.Text = LocalizationExtension.GetLocalizedString(data[position].XatbotTitle);
                    buttonHelp.Text = LocalizationExtension.GetLocalizedString(data[position].XatbotButton);

                    buttonHelp.SetOnClickListener(new ActionClickListener(() =>
                    {
                        XatbotClicked?.Invoke(this, data[position]);
                    }));
                }
                else
                {
                    XatbotView.Visibility = ViewStates.Gone;
                }


                // The pager expects the page to be added to the container before the key is
                // returned.
                container.AddView(taxItemPage);

                return taxItemPage;
            }

            /// <summary>
            /// Removes the page that InstantiateItem added. The container is cast to ViewPager, so
            /// this adapter is only meant to be used inside one.
            /// </summary>
            public override void DestroyItem(View container, int position, Java.Lang.Object @object)
            {
                ((ViewPager)container).RemoveView((View)@object);
            }
        }
    }
}
