/*
 * Presents the booking step that asks whether the appointment is for the user or for someone else,
 * as a two-button toggle with Back and Next. Exactly one of the two buttons is marked selected at
 * a time, starting with the user's own, and choosing the other person reveals an explanatory text.
 * Next raises an event carrying true for the user's own appointment and false otherwise, leaving
 * navigation to its subscribers.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.Utils;
using Java.Interop;


using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using DRADETO.Domain.Localization;
using Android.Views;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
	/// <summary>
	/// Registered under a Java name; all three constructors run the same setup.
	/// </summary>
	[Register("dradeto.views.MakeAppointmentStepPersonalData")]
	public class MakeAppointmentStepPersonalData : LinearLayout
	{
        private Button btnMyAppointment;
        private TextView tvOtherPersonTitle;
        private Button btnOtherPersonAppointment;
        private TextView tvOtherPersonText;
        private Button btnNext;
        private Button btnBack;

        public event EventHandler OnReturnButtonPressed;
        public event EventHandler<bool> OnNextButtonPressed;

        public MakeAppointmentStepPersonalData(Context context) : base(context)
		{
			Init();
		}

		public MakeAppointmentStepPersonalData(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init();
		}

		public MakeAppointmentStepPersonalData(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init();
        }

        /// <summary>
        /// Inflates the layout into this LinearLayout, looks up the child views, and wires the
        /// toggle and the navigation events.
        /// </summary>
        void Init()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.MakeAppointmentStepPersonalData, this, true);

            btnMyAppointment = FindViewById<Button>(Resource.Id.btnMyAppointment);
            tvOtherPersonTitle = FindViewById<TextView>(Resource.Id.tvOtherPersonTitle);
            btnOtherPersonAppointment = FindViewById<Button>(Resource.Id.btnOtherPersonAppointment);
            tvOtherPersonText = FindViewById<TextView>(Resource.Id.tvOtherPersonText);
            btnNext = FindViewById<Button>(Resource.Id.btnNext);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);

            // The default choice is the user's own appointment, so pressing Next without any tap
            // reports true.
            btnMyAppointment.Selected = true;

            // Choosing the user's own appointment hides the other-person note and deselects the
            // other button.
            btnMyAppointment.Click += (e, o) =>
            {
                tvOtherPersonText.Visibility = ViewStates.Gone;
                btnMyAppointment.Selected = true;
                btnOtherPersonAppointment.Selected = false;
            };
            
            btnOtherPersonAppointment.Click += (e, o) =>
            {
                tvOtherPersonText.Visibility = ViewStates.Visible;
                btnMyAppointment.Selected = false;
                btnOtherPersonAppointment.Selected = true;
            };

            // Back carries no event data.
            btnBack.Click += (e, o) => OnReturnButtonPressed?.Invoke(this, null);
            
            // The payload is read from the Selected flag at click time, so it reflects the latest
            // toggle.
            btnNext.Click += (e, o) => OnNextButtonPressed?.Invoke(this, btnMyAppointment.Selected);

            ApplyTranslates();
        }

        /// <summary>
        /// Fills all visible texts and accessibility labels from localization keys; Back is
        /// announced as returning to the date step.
        /// </summary>
        public void ApplyTranslates()
        {
            btnMyAppointment.Text = "MakeAppointment.StepPersonalData.MyAppointmentButton.Text".GetLocalizedString() ;
            btnMyAppointment.ContentDescription = "MakeAppointment.StepPersonalData.MyAppointmentButton.AccesibilityText".GetLocalizedString();

            tvOtherPersonTitle.Text = "MakeAppointment.StepPersonalData.OtherPersonTitle.Text".GetLocalizedString();
            btnOtherPersonAppointment.Text = "MakeAppointment.StepPersonalData.OtherPersonButton.Text".GetLocalizedString();
            btnOtherPersonAppointment.ContentDescription = "MakeAppointment.StepPersonalData.OtherPersonButton.AccesibilityText".GetLocalizedString();
            tvOtherPersonText.Text = "MakeAppointment.StepPersonalData.OtherPersonText.Text".GetLocalizedString();

            btnNext.Text = "MakeAppointment.ButtonNext.Text".GetLocalizedString();
            btnNext.ContentDescription = "MakeAppointment.ButtonNext.AccesibilityText".GetLocalizedString();
            btnBack.Text = "MakeAppointment.ButtonBack.Text".GetLocalizedString();
            btnBack.ContentDescription = "MakeAppointmentStepDateView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
        }
    }
}
