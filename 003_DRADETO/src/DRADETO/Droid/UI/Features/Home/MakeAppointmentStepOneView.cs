/*
 * The first step of booking an appointment: a localized subtitle over a vertical RecyclerView of
 * appointment procedures. SetAppointmentTypes installs an AppointmentTypeAdapter for the given
 * procedures and re-raises the adapter's Click as OnSelected, carrying the chosen
 * AppointmentProcedure. The subtitle is set when the view is built and can be refreshed through
 * ApplyTranslates.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Features.Documents;
using DRADETO.Droid.Utils;
using Object = Java.Lang.Object;
using String = Java.Lang.String;

namespace DRADETO.Droid.UI.Features.Home
{
    /// <summary>
    /// Registers the Java class name, so XML layouts can declare this view as
    /// dradeto.views.MakeAppointmentStepOne.
    /// </summary>
    [Register("dradeto.views.MakeAppointmentStepOne")]
    public class MakeAppointmentStepOneView : LinearLayout
    {
        /// <summary>
        /// Raised with the procedure chosen in the list. It only fires after SetAppointmentTypes
        /// has installed an adapter.
        /// </summary>
        public event EventHandler<AppointmentProcedure> OnSelected;

        TextView appointmentStepOneSubtitle;
        RecyclerView appointmentTypeRV;
        RecyclerView.LayoutManager layoutManagerAppointmentTypes;
        AppointmentTypeAdapter adapterAppointmentTypes;


        public MakeAppointmentStepOneView(Context context) : base(context)
        {
            Init();
        }
        public MakeAppointmentStepOneView(Context context, IAttributeSet attrs) : base(context, attrs) 
        { 
            Init();
        }
        public MakeAppointmentStepOneView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) 
        {
            Init();
        }
        public MakeAppointmentStepOneView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) 
        {
            Init();
        }
        /// <summary>
        /// Every constructor calls this. It inflates make_appointment_stepone into this view. A
        /// LinearLayoutManager is attached so the list scrolls vertically. Translations are applied
        /// last, once the subtitle field is bound.
        /// </summary>
        private void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.make_appointment_stepone, this, true);
            appointmentStepOneSubtitle = FindViewById<TextView>(Resource.Id.appointment_subtitle_step_one);
            appointmentTypeRV = FindViewById<RecyclerView>(Resource.Id.appointment_type_recyclerview);
            layoutManagerAppointmentTypes = new LinearLayoutManager(Context);
            appointmentTypeRV.SetLayoutManager(layoutManagerAppointmentTypes);
            ApplyTranslates();
        }

        public void ApplyTranslates()
        {
            appointmentStepOneSubtitle.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepOneTitle.Text");
        }

        /// <summary>
        /// Replaces the list's adapter on each call. An adapter from an earlier call is no longer
        /// shown once the new one is set.
        /// </summary>
        public void SetAppointmentTypes(IEnumerable<AppointmentProcedure> data)
        {
            adapterAppointmentTypes = new AppointmentTypeAdapter(Context, data);
            adapterAppointmentTypes.Click += (o, selected) =>
            {
                OnSelected?.Invoke(this, selected);
            };
            appointmentTypeRV.SetAdapter(adapterAppointmentTypes);
        }
    }
}
