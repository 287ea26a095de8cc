/*
 * Builds a home-screen help panel that inflates its own layout and raises a single ShowHelpClicked
 * event when either of its two buttons is tapped. Every constructor ends in Init, so the child
 * views exist right after construction. ApplyTranslates fills in the texts afterwards and can be
 * run again to refresh them.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.Home
{
    /// <summary>
    /// The Register name is the Java class name, which lets layout XML refer to this view.
    /// </summary>
    [Register("dradeto.views.HomeHelpView")]
    public class HomeHelpView : LinearLayout
    {
        TextView textTitle;
        TextView textDescription;
        ImageButton buttonHeaderHelp;
        Button buttonHelp;

        public event EventHandler ShowHelpClicked;

        public HomeHelpView(Context context) : base(context)
        {
            Init();
        }

        public HomeHelpView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public HomeHelpView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public HomeHelpView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // Because attachToRoot is true, the layout's children become children of this
            // LinearLayout, so the FindViewById calls on this view find them.
            View view = inflater.Inflate(Resource.Layout.home_help_layout, this, true);

            textTitle = FindViewById<TextView>(Resource.Id.separated_menu_item_text);
            textDescription = FindViewById<TextView>(Resource.Id.home_pay_text);
            buttonHeaderHelp = FindViewById<ImageButton>(Resource.Id.imgBtn_show_help_header);
            // The header icon and the main button raise the same event with this view as sender,
            // so a subscriber cannot tell which one was tapped.
            buttonHeaderHelp.Click += delegate
            {
                ShowHelpClicked?.Invoke(this, EventArgs.Empty);
            };
            buttonHelp = FindViewById<Button>(Resource.Id.show_help_button);
            buttonHelp.Click += delegate
            {
                ShowHelpClicked?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// Until this runs, the views keep whatever text the layout gives them.
        /// </summary>
        public void ApplyTranslates()
        {
            textTitle.Text = "Home.Help.Title".GetLocalizedString();
            buttonHeaderHelp.ContentDescription = "Home.HelpHeaderButton.AccesibilityText".GetLocalizedString();
            // The description is parsed as HTML, and flag 0 is the legacy parsing mode.
            textDescription.TextFormatted = HtmlCompat.FromHtml("Home.Help.Description".GetLocalizedString(), 0);
            buttonHelp.Text = "Home.Help.Button".GetLocalizedString();
            buttonHelp.ContentDescription = "Home.HelpButton.AccesibilityText".GetLocalizedString();
        }
    }
}
