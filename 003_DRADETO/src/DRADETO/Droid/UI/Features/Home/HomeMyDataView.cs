/*
 * Builds a home-screen panel around one button that raises ShowMyDataClicked when tapped.
 * ApplyTranslates sets the button's label and its accessibility text after construction.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain.Localization;

namespace DRADETO.Droid.UI.Features.Home
{
    /// <summary>
    /// Every constructor funnels into Init, so myData is set before ApplyTranslates can be called.
    /// </summary>
    [Register("dradeto.views.HomeMyDataView")]
    public class HomeMyDataView : LinearLayout
    {
        Button myData;

        public event EventHandler ShowMyDataClicked;

        public HomeMyDataView(Context context) : base(context)
        {
            Init();
        }

        public HomeMyDataView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        public HomeMyDataView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Init();
        }

        public HomeMyDataView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Init();
        }

        void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            // The layout is inflated straight into this view (attachToRoot true), so the lookups
            // below search its own children.
            View view = inflater.Inflate(Resource.Layout.home_mydata_layout, this, true);

            myData = FindViewById<Button>(Resource.Id.manage_my_data_button);
            // This second lookup by the same id returns the same button held in myData, so the
            // handler lands on that button.
            FindViewById(Resource.Id.manage_my_data_button).Click += delegate
            {
                ShowMyDataClicked?.Invoke(this, EventArgs.Empty);
            };


        }

        /// <summary>
        /// The button needs both its visible text and its ContentDescription, because a screen
        /// reader speaks the latter.
        /// </summary>
        public void ApplyTranslates()
        {
            myData.Text = "Home.MyData.Text".GetLocalizedString();
            myData.ContentDescription = "Home.MyData.AccesibilityText".GetLocalizedString();
        }
    }

}
