/*
 * Shows the localized privacy policy as one TextView per HTML paragraph, with a single button
 * whose meaning depends on how the screen was opened. The fromMenu flag is set through NewInstance
 * right after construction. It decides the button labels in ApplyTranslates and whether a click
 * goes to presenter.BackClicked or presenter.ConsentClicked. On each language change
 * ApplyTranslates runs again, rebuilding the paragraphs through SetContent, and then the presenter
 * is told.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using HtmlAgilityPack;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Payments;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.PrivacyPolicy;
namespace DRADETO.Droid.UI.Features.PrivacyPolicy
{
    public class PrivacyPolicyFragment : DRADETOBaseFragment<PrivacyPolicyPresenter>, PrivacyPolicyUI
    {

        /// <summary>
        /// True when opened from the menu, which turns the consent button into a return button; set
        /// only by NewInstance through SetData.
        /// </summary>
        private bool fromMenu;
        internal static PrivacyPolicyFragment NewInstance(bool fromMenu)
        {
            var fragment = new PrivacyPolicyFragment();

            fragment.SetData(fromMenu);
            return fragment;
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_privacy_policy;
        }

        private TextView title;
        private Button consentButton;
        private ScrollView contentScrollView;
        private LanguageSpinner languageSpinner;
        private LinearLayout contentLayout;
        private ImageView dradetoLogo;

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.titleTextView);
            contentLayout = view.FindViewById<LinearLayout>(Resource.Id.contentLayout);
            consentButton = view.FindViewById<Button>(Resource.Id.acceptButton);
            contentScrollView = view.FindViewById<ScrollView>(Resource.Id.scrollView);
            dradetoLogo = view.FindViewById<ImageView>(Resource.Id.dradetoLogo);
            // Enables the consent button again once the content has been scrolled to its end.
            contentScrollView.ScrollChange += (e, o) => ScrollView_Scrolled(e, o);
            // From the menu the button only navigates back; otherwise it reports consent.
            consentButton.Click += (o, e) =>
            {
                if (fromMenu)
                {
                    presenter.BackClicked();
                    return;
                }

                presenter.ConsentClicked();
            };

            languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.languageSpinner);
            languageSpinner.LanguageChanged += (o, e) =>
            {
                // Texts and content are re-read first, so they are already in the new language
                // when the presenter reacts.
                ApplyTranslates();
                presenter.LanguageChanged();
            };

            consentButton.Enabled = true;
            title.SetAccessibilityHeadingApi(true);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            title.Text = "PrivacyPolicy.TitleHtml.Text".GetLocalizedString();
            consentButton.Text = fromMenu ? "PrivacyPolicy.ConsentButton.Return.Text".GetLocalizedString() : "PrivacyPolicy.ConsentButton.Text".GetLocalizedString();
            consentButton.ContentDescription = fromMenu ? "PrivacyPolicy.ConsentButton.Return.AccesibilityText".GetLocalizedString() : "PrivacyPolicy.ConsentButton.AccesibilityText".GetLocalizedString();
            // The spinner's description names the other language: the ES label while CA is
            // selected, and the CA label for any other selection.
            languageSpinner.ContentDescription = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? string.Format("Control.LanguageSpinner.AccesibilityText".GetLocalizedString(), "Control.LanguageES.Text".GetLocalizedString()) : string.Format("Control.LanguageSpinner.AccesibilityText".GetLocalizedString(), "Control.LanguageCA.Text".GetLocalizedString());
            dradetoLogo.ContentDescription = "PrivacyPolicy.DRADETOLogo.AccessibilityText".GetLocalizedString();
            SetContent();
        }

        private void ScrollView_Scrolled(object sender, View.ScrollChangeEventArgs e)
        {
            var scrollView = sender as ScrollView;
            // A zero gap between the last child's bottom and the viewport's bottom (Height +
            // ScrollY) means the end has been reached, e.g. child bottom 2000, height 800, ScrollY
            // 1200.
            if ((scrollView.GetChildAt(scrollView.ChildCount - 1).Bottom - (scrollView.Height + scrollView.ScrollY)) == 0)
            {
                consentButton.Enabled = true;
            }
        }

        private void SetData(bool fromMenu)
        {
            this.fromMenu = fromMenu;
        }
        private void SetContent()
        {
            // Cleared first so repeated calls, one per language change, replace the paragraphs
            // instead of appending to them.
            contentLayout.RemoveAllViews();

            var privacyPolicy = "PrivacyPolicy.ContentHtml.Text".GetLocalizedString().Split("href='http");
            var policy = privacyPolicy[0];
            for (int i = 1; i < privacyPolicy.Length; i++)
            {
                policy += "href='" + DomainConstants.WEBVIEW_SCHEME_URL + "http" + privacyPolicy[i];
            }
            var htmlDocument = new HtmlDocument();
            htmlDocument.LoadHtml(policy);
            // Only <p> elements are rendered, so text outside paragraphs is not shown; SelectNodes
            // gives null when there are none, hence the check.
            var nodes = htmlDocument.DocumentNode.SelectNodes("//p");
            if(nodes != null)
            {
                foreach (var line in nodes)
                {
                    var myTextView = new TextView(Context);
                    // Compact mode turns the paragraph's inner HTML into styled text with link
                    // spans, and LinkMovementMethod makes those links tappable.
                    myTextView.TextFormatted = (Java.Lang.ICharSequence)HtmlCompat.FromHtml(line.InnerHtml, HtmlCompat.FromHtmlModeCompact);
                    myTextView.MovementMethod = LinkMovementMethod.Instance;
                    LinearLayout.LayoutParams marginLayout = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    // 16dp is converted to pixels for the current screen density and used as the
                    // left and right margins.
                    int pxMargin = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 16, Resources.DisplayMetrics);
                    marginLayout.SetMargins(pxMargin, 0, pxMargin, 0);
                    myTextView.LayoutParameters = marginLayout;
                    myTextView.SetTextColor(Color.Black);
                    myTextView.TextSize = 14;
                    // Adds 2dp of extra spacing to each line and leaves the multiplier at 1.
                    var lineSpacing = Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 2, Resources.DisplayMetrics);
                    myTextView.SetLineSpacing(lineSpacing, 1.0f);
                    contentLayout.AddView(myTextView);
                }
            }


        }
    }
}
