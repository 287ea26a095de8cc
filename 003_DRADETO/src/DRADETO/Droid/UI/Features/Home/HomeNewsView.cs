/*
 * Builds a home-screen news section that shows items in a horizontal ViewPager paged by a
 * CirclePageIndicator. SetNews wraps the given list in a NewsPagerAdapter, which adds one page per
 * item plus a trailing "more" page. The adapter's events are relayed through this view.
 * ShowNewsClicked passes straight through. NewClicked is forwarded at once for normal items, but
 * for External items a confirmation dialog opens first and only its Continue button forwards the
 * event. SetNews relies on Init having found the pager and indicator, and it replaces the adapter
 * on every call.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.News;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.UI.Controls;
using Droid.UI;

namespace DRADETO.Droid.UI.Features.Home
{
    [Register("dradeto.views.HomeNewsView")]
    public class HomeNewsView : LinearLayout
    {
        /// <summary>
        /// Creates page views on demand. Positions 0 to data.Count - 1 are news cards and position
        /// data.Count is the "more" cell.
        /// </summary>
        public class NewsPagerAdapter : PagerAdapter
        {
            public event EventHandler ShowNewsClicked;
            public event EventHandler<NewInfo> NewClicked;

            /// <summary>
            /// Despite its name this is any Context. Only its ApplicationContext is used, to obtain
            /// the inflater.
            /// </summary>
            Context activity;
            LayoutInflater layoutInflater;
            /// <summary>
            /// This holds the caller's list reference, so Count and the click handlers read
            /// whatever that list contains at the time.
            /// </summary>
            List<NewInfo> data;

            public NewsPagerAdapter(Context activity, List<NewInfo> data)
            {
                this.activity = activity;
                this.data = data;
            }

            public override int Count
            {
                // One extra page is added for the "more" cell. For example, 3 news items give
                // Count 4 (positions 0–2 are news and 3 is "more"), and an empty list gives Count
                // 1, showing only the "more" cell.
                get { return data.Count + 1; }
            }

            public override Boolean IsViewFromObject(View view, Java.Lang.Object @object)
            {
                // InstantiateItem returns the page view itself as the key object, so a reference
                // comparison is enough.
                return view == @object;
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                // Only the position one past the last item reaches this branch.
                if (position == data.Count)
                {
                    layoutInflater = (LayoutInflater)this.activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                    // The page is inflated without attaching and then added to the container by
                    // hand, as the PagerAdapter contract expects InstantiateItem to do.
                    View viewLast = layoutInflater.Inflate(Resource.Layout.home_news_last_cell, container, false);

                    TextView textMore = viewLast.FindViewById<TextView>(Resource.Id.separated_menu_item_text);
                    // Tapping anywhere on the "more" cell raises the same ShowNewsClicked as the
                    // header icon.
                    viewLast.FindViewById(Resource.Id.news_cell_base).SetOnClickListener(new ActionClickListener(() =>
                    {
                        ShowNewsClicked?.Invoke(this, EventArgs.Empty);
                    }));

                    textMore.Text = "Home.NewsMore.Text".GetLocalizedString();
                    textMore.ContentDescription = "Home.NewsMore.AccesibilityText".GetLocalizedString();

                    container.AddView(viewLast);
                    return viewLast;
                }

                layoutInflater = (LayoutInflater)this.activity.ApplicationContext.GetSystemService(Context.LayoutInflaterService);
                View view = layoutInflater.Inflate(Resource.Layout.home_news_cell, container, false);

                UriImageView imageIcon = (UriImageView)view.FindViewById(Resource.Id.home_news_image);
                Button buttonTitle = (Button)view.FindViewById(Resource.Id.separated_menu_item_text);
                TextView textDate = (TextView)view.FindViewById(Resource.Id.home_news_date);
                ImageView externalIcon = (ImageView)view.FindViewById(Resource.Id.image_external);

                // The handlers capture position and look up data[position] when clicked, so they
                // act on the list as it is at click time.
                view.FindViewById(Resource.Id.news_cell_base).SetOnClickListener(new ActionClickListener(() =>
                {
                    NewClicked?.Invoke(this, data[position]);
                }));
                // The cell base is hidden from accessibility services. The title button below
                // carries the spoken label and its own click listener, so screen-reader users
                // reach the same NewClicked through it.
                view.FindViewById(Resource.Id.news_cell_base).ImportantForAccessibility = ImportantForAccessibility.No;

                // PubDate may be null, and then the date text is null. Otherwise it is formatted
                // with a localized date pattern.
                textDate.Text = data[position].PubDate?.ToString("General.Date.Format".GetLocalizedString());
                buttonTitle.Text = data[position].Title;
                textDate.ContentDescription = textDate.Text;
                // Non-external items get an empty hint, but the comma is still appended after the
                // label.
                string isLink = data[position].External ? "News.CellLink.AccesibilityHint".GetLocalizedString() : "";
                // The format arguments are the title, the 1-based position and the item count,
                // which excludes the "more" page. For the second of five items they are the title,
                // 2 and 5.
                buttonTitle.ContentDescription = string.Format("News.Cell.AccesibilityText".GetLocalizedString(), buttonTitle.Text, position + 1, data.Count) + "," + isLink;

                // When ImageLink is null, no URL is set and the image view keeps its layout
                // default.
                if (data[position].ImageLink != null)
                {
                    imageIcon.SetUrl(data[position].ImageLink);
                }

                // The external-link icon is shown only for External items and removed from layout
                // otherwise.
                if (data[position].External)
                {
                    externalIcon.Visibility = ViewStates.Visible;
                }
                else
                {
                    externalIcon.Visibility = ViewStates.Gone;
                }

                container.AddView(view);
                buttonTitle.SetOnClickListener(new ActionClickListener(() =>
                {
                    NewClicked?.Invoke(this, data[position]);
                }));
                return view;
            }

            /// <summary>
            /// This removes the page view that InstantiateItem added. The container is cast to
            /// ViewPager, so it must be the pager.
            /// </summary>
            public override void DestroyItem(View container, int position, Java.Lang.Object @object)
            {
                ((ViewPager)container).RemoveView((View)@object);
            }
        }

        TextView textNews;
        ImageButton buttonNews;
        ViewPager viewPager;
        NewsPagerAdapter pagerAdapter;
        CirclePageIndicator indicator;

        /// <summary>
        /// These events re-raise the adapter's events with this view, not the adapter, as sender.
        /// </summary>
        public event EventHandler ShowNewsClicked;
        public event EventHandler<NewInfo> NewClicked;

        public HomeNewsView(Context context) : base(context)
        {
            Init();
        }

        public HomeNewsView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public HomeNewsView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public HomeNewsView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(Resource.Layout.home_news_layout, this, true);

            viewPager = FindViewById<ViewPager>(Resource.Id.view_pager);
            indicator = FindViewById<CirclePageIndicator>(Resource.Id.view_pager_indicator);
            textNews = FindViewById<TextView>(Resource.Id.home_news_text);
            buttonNews = FindViewById<ImageButton>(Resource.Id.imgBtn_show_news_header);

            buttonNews.Click += delegate
            {
                ShowNewsClicked?.Invoke(this, EventArgs.Empty);
            };

            // ImportantForAccessibility.No affects only the pager itself, not its pages, so the
            // title buttons inside remain reachable.
            viewPager.ImportantForAccessibility = ImportantForAccessibility.No;
        }

        public void ApplyTranslates()
        {
            textNews.Text = "Home.HeaderNews.Text".GetLocalizedString();
            buttonNews.ContentDescription = "Home.ButtonHeaderNews.AccesibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Each call builds a fresh adapter with fresh subscriptions. The previous adapter and its
        /// handlers are simply replaced on the pager.
        /// </summary>
        public void SetNews(List<NewInfo> news)
        {
            this.pagerAdapter = new NewsPagerAdapter(this.Context, news);
            this.pagerAdapter.NewClicked += (o, info) =>
            {
                // External items ask for confirmation in a dialog, and NewClicked is raised only
                // if the user chooses Continue.
                if (info.External)
                {
                    // The dialog receives the title key as it stands. It is given the custom view
                    // below as content before it is shown.
                    BaseErrorDialog dialog = new BaseErrorDialog(DomainConstants.DialogType.Error, "Webview.Dialog.Title.Text", null, false, false);
                    View view = LayoutInflater.From(Context).Inflate(Resource.Layout.webview_dialog, null);

                    TextView description = view.FindViewById<TextView>(Resource.Id.webview_dialog_description);
                    Button buttonContinue = view.FindViewById<Button>(Resource.Id.button_continue);
                    Button buttonCancel = view.FindViewById<Button>(Resource.Id.button_cancel);
                    // Continue closes the dialog and then forwards the same item captured by this
                    // handler.
                    buttonContinue.Click += (e, x) =>
                    {
                        dialog.Dismiss();
                        NewClicked?.Invoke(this, info);
                    };
                    // Cancel only closes the dialog, so no event is raised.
                    buttonCancel.Click += (e, x) =>
                    {
                        dialog.Dismiss();
                    };


                    description.Text = "Webview.Dialog.Description.Text".GetLocalizedString();
                    buttonContinue.Text = "Webview.Dialog.Continue.Text".GetLocalizedString();
                    buttonCancel.Text = "Webview.Dialog.Cancel.Text".GetLocalizedString();
                    dialog.SetContent(view);

                    // This requires the view's Context to be a BasicActivity, because showing the
                    // dialog needs its SupportFragmentManager. Any other Context makes this cast
                    // throw.
                    FragmentTransaction transaction = ((BasicActivity)Context).SupportFragmentManager.BeginTransaction();
                    dialog.Show(transaction, "webview_dialog");

                    return;
                }
                // Non-external items are forwarded immediately, with no dialog.
                NewClicked?.Invoke(this, info);
            };

            this.pagerAdapter.ShowNewsClicked += (o, e) =>
            {
                ShowNewsClicked?.Invoke(this, EventArgs.Empty);
            };
            // The adapter is set before the indicator is bound, so the indicator sees the pages of
            // the new adapter.
            this.viewPager.Adapter = pagerAdapter;
            this.indicator.setViewPager(this.viewPager);
        }
    }
}
