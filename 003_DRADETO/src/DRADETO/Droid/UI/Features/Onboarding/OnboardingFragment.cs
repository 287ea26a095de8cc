/*
 * The first-run guide: its pages in a pager with a page indicator, a language choice and a start
 * button that goes on to the login. Opened again from Help, it closes instead of going on.
 */
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Onboarding;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Presentation.UI.Features.Onboarding;
using DRADETO.UI.Controls;

namespace DRADETO.Droid.UI.Features.Onboarding
{
    /// <summary>
    /// The presenter supplies the pages through LoadOnboardingInfo and moves between them with
    /// SetCurrentPage. The fromHelp flag, fixed at creation, decides what the back and start
    /// buttons do.
    /// </summary>
    public class OnboardingFragment : DRADETOBaseFragment<OnboardingPresenter>, OnboardingUI
    {
        /// <summary>
        /// Set only through NewInstance; true when the screen was opened from Help.
        /// </summary>
        private bool fromHelp;
        private ImageButton buttonBack;
        private LanguageSpinner languageSpinner;
        private ViewPager viewPager;
        private CirclePageIndicator indicator;
        private Button startButton;

        internal static OnboardingFragment NewInstance(bool fromHelp)
        {
            return new OnboardingFragment { fromHelp = fromHelp };
        }

        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout()
        {
            return Resource.Layout.fragment_onboarding;
        }

        protected override void AssingViews(View view)
        {
            buttonBack = view.FindViewById<ImageButton>(Resource.Id.buttonBack);
            languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.onboarding_language_spinner);
            viewPager = view.FindViewById<ViewPager>(Resource.Id.onboarding_view_pager);
            indicator = view.FindViewById<CirclePageIndicator>(Resource.Id.onboarding_indicator);
            startButton = view.FindViewById<Button>(Resource.Id.onboarding_start_button);

            // The back button shows only when the screen was opened from Help; on first run it is
            // hidden and takes no space.
            buttonBack.Visibility = fromHelp ? ViewStates.Visible : ViewStates.Gone;
            buttonBack.Click += (o, e) => presenter.GoBack();
            // From Help, the start button acts like back; on first run, it tells the presenter to
            // go on.
            startButton.Click += (o, e) =>
            {
                if (fromHelp)
                    presenter.GoBack();
                else
                    presenter.StartButtonClicked();
            };
            languageSpinner.LanguageChanged += (o, e) =>
            {
                // The presenter hears about the change first; then this fragment's texts are
                // reapplied, so the buttons show the new language.
                presenter.LanguageChanged();
                ApplyTranslates();
            };
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            // The label matches what the button does: close when opened from Help, start
            // otherwise.
            startButton.Text = fromHelp ? "Onboarding.CloseButton.Text".GetLocalizedString() : "Onboarding.StartButton.Text".GetLocalizedString();
            buttonBack.ContentDescription = PreviousViewKey.GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }

        /// <summary>
        /// The adapter must be set before the indicator is attached, because the indicator counts
        /// its dots from the pager's adapter.
        /// </summary>
        public void LoadOnboardingInfo(List<OnboardingPage> pages)
        {
            viewPager.Adapter = new OnboardingPagerAdapter(pages);
            indicator.setViewPager(viewPager);
        }

        /// <summary>
        /// Moving the pager raises its PageSelected event, which the indicator uses to redraw its
        /// dots.
        /// </summary>
        public void SetCurrentPage(int currentPage)
        {
            viewPager.CurrentItem = currentPage;
        }

        /// <summary>
        /// Builds each page view on demand and uses that view as the page's key object.
        /// </summary>
        private class OnboardingPagerAdapter : PagerAdapter
        {
            private readonly List<OnboardingPage> pages;

            public OnboardingPagerAdapter(List<OnboardingPage> pages)
            {
                this.pages = pages;
            }

            /// <summary>
            /// Reads the list on every call, so the count is that of the list passed in.
            /// </summary>
            public override int Count => pages.Count;

            /// <summary>
            /// InstantiateItem returns the view itself as the key, so a view matches a key only
            /// when they are the same object.
            /// </summary>
            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            /// <summary>
            /// Inflates the page without attaching it and fills in the localized title and content.
            /// The page number becomes its spoken description. The page then adds the view to the
            /// pager itself, as PagerAdapter requires, and returns it as the key.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                var page = pages[position];
                var view = LayoutInflater.From(container.Context).Inflate(Resource.Layout.onboarding_page_item, container, false);
                view.FindViewById<TextView>(Resource.Id.onboarding_page_title).Text = page.Title.GetLocalizedString();
                view.FindViewById<TextView>(Resource.Id.onboarding_page_content).Text = page.Content.GetLocalizedString();
                view.ContentDescription = page.PageNumber;
                container.AddView(view);
                return view;
            }

            /// <summary>
            /// Removes the view that InstantiateItem added; the key passed in is that view.
            /// </summary>
            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                container.RemoveView((View)@object);
            }
        }
    }
}
