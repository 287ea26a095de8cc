/*
 * The second step of booking an appointment. It shows the procedure chosen in step one and offers
 * face-to-face, phone and video buttons, with only the modes the procedure supports visible.
 * SetAppointmentTypesSelected stores the procedure, shows its name in bold, sets which buttons are
 * visible and numbers their accessibility texts. A mode button writes its AppointmentTypeEnum into
 * that same stored procedure and raises OnAppoinmentTypeSelected with it. The return button raises
 * OnReturnButtonPressed. SetAppointmentTypesSelected must run before any mode button is pressed.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain;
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
    /// dradeto.views.MakeAppointmentStepTwoView.
    /// </summary>
    [Register("dradeto.views.MakeAppointmentStepTwoView")]
    public class MakeAppointmentStepTwoView : LinearLayout
    {
        public event EventHandler OnReturnButtonPressed;
        public event EventHandler<AppointmentProcedure> OnAppoinmentTypeSelected;

        /// <summary>
        /// The procedure passed to SetAppointmentTypesSelected. The mode buttons change its
        /// AppointmentTypeSelected in place and send out this same object.
        /// </summary>
        AppointmentProcedure previousAppointment;

        TextView appointmentTypeSelected;
        TextView appointmentStepTwoSubtitle;

        Button faceToFaceButton;
        Button phoneButton;
        Button videoButton;
        Button returnButton;

        /// <summary>
        /// Holds the "out of N" count used in the buttons' accessibility texts. It is 3 only when
        /// all three modes are offered and 2 otherwise.
        /// </summary>
        int totalOptions;

        public MakeAppointmentStepTwoView(Context context) : base(context)
        {
            Init();
        }
        public MakeAppointmentStepTwoView(Context context, IAttributeSet attrs) : base(context, attrs) 
        { 
            Init();
        }
        public MakeAppointmentStepTwoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) 
        {
            Init();
        }
        public MakeAppointmentStepTwoView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) 
        {
            Init();
        }
        /// <summary>
        /// Every constructor calls this. It inflates make_appointment_steptwo, binds the buttons
        /// and subscribes their handlers. Translations are applied last, once all views are bound.
        /// </summary>
        private void Init()
        {
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.make_appointment_steptwo, this, true);
            appointmentTypeSelected = FindViewById<TextView>(Resource.Id.appointment_type_selected);
            appointmentStepTwoSubtitle = FindViewById<TextView>(Resource.Id.appointment_subtitle_step_two);
            faceToFaceButton = FindViewById<Button>(Resource.Id.appointment_face_to_face_button);
            phoneButton = FindViewById<Button>(Resource.Id.appointment_phone_button);
            videoButton = FindViewById<Button>(Resource.Id.appointment_video_button);
            returnButton = FindViewById<Button>(Resource.Id.return_appointment_button);

            //Events

            faceToFaceButton.Click +=  (e, o) => { 
                // The handler writes the chosen mode into the stored procedure before raising the
                // event. Listeners therefore receive the procedure with the mode already set. If
                // no procedure has been stored yet, this dereference fails.
                previousAppointment.AppointmentTypeSelected = AppointmentTypeEnum.FaceToFace;
                OnAppoinmentTypeSelected?.Invoke(this, previousAppointment);
            };
            phoneButton.Click += (e, o) => { 
                previousAppointment.AppointmentTypeSelected = AppointmentTypeEnum.Phone; 
                OnAppoinmentTypeSelected?.Invoke(this, previousAppointment); 
            };
            videoButton.Click += (e, o) => { 
                previousAppointment.AppointmentTypeSelected = AppointmentTypeEnum.Video;
                OnAppoinmentTypeSelected?.Invoke(this, previousAppointment);
            };
            returnButton.Click += (e, o) => {
                // Raised with null event arguments. Only the sender carries information.
                OnReturnButtonPressed?.Invoke(this, null);
            };
            ApplyTranslates();
        }

        public void ApplyTranslates()
        {

            appointmentStepTwoSubtitle.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoSubtitle.Text");

            faceToFaceButton.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoFaceToFaceButton.Text");
            phoneButton.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoPhoneButton.Text");
            videoButton.Text = LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoVideoButton.Text");

            returnButton.Text  = LocalizationExtension.GetLocalizedString("MakeAppointment.ButtonBack.Text");
            // The back button's accessibility text names the step-one screen followed by the
            // generic back-button phrase, joined with a space.
            returnButton.ContentDescription = LocalizationExtension.GetLocalizedString("MakeAppointmentStepOneView.Title") + " " + LocalizationExtension.GetLocalizedString("ACCESSIBILITY_BACK_BUTTON");
        }

        /// <summary>
        /// Stores the procedure, then updates the label, the button visibility and the
        /// accessibility numbering to match it.
        /// </summary>
        public void SetAppointmentTypesSelected(AppointmentProcedure appointment)
        {
            previousAppointment = appointment;
            // Under Language.LanguageCA the label uses Description. Any other language uses
            // ESDescription, falling back to Description when ESDescription is null. The name is
            // wrapped in <b> after the localized prefix and parsed as HTML.
            if (LocalizationExtension.GetSelectedLang() == Language.LanguageCA)
            {
                appointmentTypeSelected.TextFormatted = HtmlCompat.FromHtml((LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoOptionSelected.Text") + "<b>" + appointment.Description + "</b>"), 0);
            }
            else
            {
                appointmentTypeSelected.TextFormatted = HtmlCompat.FromHtml((LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoOptionSelected.Text") + "<b>" + (appointment.ESDescription != null?appointment.ESDescription:appointment.Description) + "</b>"), 0);
            }
            // A mode the procedure does not offer is set to Gone rather than hidden, so the
            // remaining buttons close up.
            faceToFaceButton.Visibility = appointment.HasFaceToFace?ViewStates.Visible:ViewStates.Gone;
            phoneButton.Visibility = appointment.HasPhone ? ViewStates.Visible : ViewStates.Gone;
            videoButton.Visibility = appointment.HasVideo?ViewStates.Visible:ViewStates.Gone;

            //set content description
            totalOptions = (appointment.HasFaceToFace && appointment.HasPhone && appointment.HasVideo)? 3: 2;
            // Each button's accessibility text is built from one format string with the button
            // label, its position and totalOptions. Face-to-face is always "1". Phone is "2" if
            // face-to-face exists and "1" otherwise. Video is "3" only when both others exist and
            // "2" otherwise. For example, with face-to-face and video but no phone, totalOptions
            // is 2, so face-to-face reads 1 of 2 and video reads 2 of 2.
            faceToFaceButton.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoStep.AccesibilityText"), LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoFaceToFaceButton.Text"), "1", totalOptions);
            // Phone is second only when the face-to-face button is shown above it.
            if (appointment.HasFaceToFace)
            {
                phoneButton.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoStep.AccesibilityText"), LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoPhoneButton.Text"), "2", totalOptions);
            }
            else
            {
                phoneButton.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoStep.AccesibilityText"), LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoPhoneButton.Text"), "1", totalOptions);
            }

            // Video is third only when both the face-to-face and phone buttons are shown above it.
            if (appointment.HasFaceToFace && appointment.HasPhone)
            {
                videoButton.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoStep.AccesibilityText"), LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoVideoButton.Text"), "3", totalOptions);
            }
            else
            {
                videoButton.ContentDescription = string.Format(LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoStep.AccesibilityText"), LocalizationExtension.GetLocalizedString("MakeAppointment.StepTwoVideoButton.Text"), "2", totalOptions);
            }
        }
    }
}
