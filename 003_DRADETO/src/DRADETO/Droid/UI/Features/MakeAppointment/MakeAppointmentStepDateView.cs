/*
 * Drives the date-and-hour step of booking an appointment as a scrolling view. It shows data
 * pushed in by its owner and reports user actions back through events; it loads nothing itself.
 * The owner calls SetAppointmentTypesSelected to set up the channel, procedure and office
 * visibility, SetOfficeSpinner to fill the office list, and SetDayAndHoursAvailables whenever a
 * day's free hours are ready. Day navigation, calendar picks and office changes only raise events,
 * and new hours appear only when SetDayAndHoursAvailables is called again. The tapped hour is held
 * in the view and sent with the next-button event, which stays disabled until an hour is chosen.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    /// <summary>
    /// Registered under a Java name, and also acts as the listener for the calendar dialog it
    /// opens, receiving OnDateSet.
    /// </summary>
    [Register("dradeto.views.MakeAppointmentStepDate")]
    public class MakeAppointmentStepDateView : ScrollView, DatePickerDialog.IOnDateSetListener
    {
        private TextView channel;
        private TextView typeSelected;
        private TextView officeLabel;
        private TextView selectDateHourLabel;
        private TextView selectHourLabel;
        private RecyclerView gridHourRV;
        private AppointmentHourAdapter adapterHours;
        private Button datePicker;
        private Button btnBack;
        private Button btnNext;
        private ImageButton previousDayAvailableBtn;
        private ImageButton nextDayAvailableBtn;
        private ImageView infoBtn;
        private Spinner officesSpinner;
        private OfficeListAdapter adapterOffices;
        /// <summary>
        /// Copy of the offices last passed to SetOfficeSpinner; spinner positions index into this
        /// list.
        /// </summary>
        private List<Domain.Model.Maps.OfficeData> officesList;

        /// <summary>
        /// Hour tapped in the current grid and sent as the next-button payload; reset to null
        /// whenever a new day is loaded.
        /// </summary>
        private Domain.Model.Appointment.AppointmentHour hourSelected;

        /// <summary>
        /// Title and body of the info dialog, filled only when the appointment has a single
        /// channel.
        /// </summary>
        private string title;
        private string subtitle;

        private Context context;

        /// <summary>
        /// Set by the previous/next-day buttons so that the following SetDayAndHoursAvailables call
        /// sends accessibility focus to the date button; cleared once used.
        /// </summary>
        private bool shouldRequestFocus;


        public event EventHandler OnReturnButtonPressed;
        public event EventHandler<Domain.Model.Appointment.AppointmentHour> OnNextButtonPressed;
        public event EventHandler OnNextDayAvailableBtnPressed;
        public event EventHandler OnPreviousDayAvailableBtnPressed;
        public event EventHandler<DateTime> OnDaySelectedBtnPressed;
        public event EventHandler<Domain.Model.Maps.OfficeData> OnOfficeSelectedBtnPressed;

        public MakeAppointmentStepDateView(Context context) : base(context)
        {
            this.context = context;
            Init();
        }

        /// <summary>
        /// Inflates the layout into this view, looks up the child views and wires the buttons to
        /// the public events; called once from the constructor.
        /// </summary>
        void Init()
        {
            var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            layoutInflater.Inflate(Resource.Layout.MakeAppointmentStepDate, this, true);

            channel = FindViewById<TextView>(Resource.Id.appointmentChannels);
            typeSelected = FindViewById<TextView>(Resource.Id.appointmentType);
            officeLabel = FindViewById<TextView>(Resource.Id.officeLabel);
            officesSpinner = FindViewById<Spinner>(Resource.Id.officeSpinner);
            selectDateHourLabel = FindViewById<TextView>(Resource.Id.selectDateHourLabel);
            selectHourLabel = FindViewById<TextView>(Resource.Id.selectHourLabel);
            gridHourRV = FindViewById<RecyclerView>(Resource.Id.gridHoursRv);
            // Hours are laid out four to a row.
            gridHourRV.SetLayoutManager(new GridLayoutManager(Context, 4));
            datePicker = FindViewById<Button>(Resource.Id.datePickerButton);
            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnNext = FindViewById<Button>(Resource.Id.btnNext);
            previousDayAvailableBtn = FindViewById<ImageButton>(Resource.Id.previousDayAvailableBtn);
            nextDayAvailableBtn = FindViewById<ImageButton>(Resource.Id.nextDayAvailableBtn);
            infoBtn = FindViewById<ImageView>(Resource.Id.infoBtn);

            nextDayAvailableBtn.Click += (o, e) =>
            {
                shouldRequestFocus = true;
                OnNextDayAvailableBtnPressed?.Invoke(this, e);
            };

            previousDayAvailableBtn.Click += (o, e) =>
            {
                shouldRequestFocus = true;
                OnPreviousDayAvailableBtnPressed?.Invoke(this, e);
            };

            btnBack.Click += (e, o) => OnReturnButtonPressed?.Invoke(this, o);

            btnNext.Click += (e, o) => OnNextButtonPressed?.Invoke(this, this.hourSelected);
            // Starts disabled, because moving forward requires an hour to be chosen first.
            btnNext.Enabled = false;

            datePicker.Click += (o, e) => ShowDatePicker();

            infoBtn.Click += (e, o) =>
            {
                ShowInfoDialog(title, subtitle);
            };

            ApplyTranslates();
        }

        public void ApplyTranslates()
        {
            officeLabel.Text = "MakeAppointment.StepDate.Office.Text".GetLocalizedString();
            selectDateHourLabel.Text = "MakeAppointment.StepDate.SelectDateHour.Text".GetLocalizedString();
            selectHourLabel.Text = "MakeAppointment.StepDate.SelectHour.Text".GetLocalizedString();
            btnBack.Text = "MakeAppointment.ButtonBack.Text".GetLocalizedString();
            btnNext.Text = "MakeAppointment.ButtonNext.Text".GetLocalizedString();
            btnBack.ContentDescription = "MakeAppointmentStepTwoView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            btnNext.ContentDescription = "MakeAppointment.ButtonNext.AccesibilityText".GetLocalizedString();

            previousDayAvailableBtn.ContentDescription = "MakeAppointment.StepDate.PrevDateButton.AccesibilityText".GetLocalizedString();
            nextDayAvailableBtn.ContentDescription = "MakeAppointment.StepDate.NextDateButton.AccesibilityText".GetLocalizedString();
            // The date button's spoken label embeds its current text, so SetDayAndHoursAvailables
            // rebuilds it each time the date changes.
            datePicker.ContentDescription = string.Format("MakeAppointment.StepDate.DateTextField.AccesibilityText".GetLocalizedString(), datePicker.Text) + ", " + "MakeAppointment.StepDate.DatePickerButton.AccesibilityHint".GetLocalizedString();
            infoBtn.ContentDescription = "MakeAppointment.StepDate.InfoButton.AccesibilityText".GetLocalizedString();
            selectDateHourLabel.ContentDescription = "MakeAppointment.StepDate.SelectHour.AccessibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Binds offices to the spinner and optionally preselects one by OfficeId. The spinner is
        /// enabled only when there is more than one office. When data is null, the preselection
        /// searches the list from an earlier call, so at least one call with data must come first.
        /// </summary>
        public void SetOfficeSpinner(IEnumerable<Domain.Model.Maps.OfficeData> data, Domain.Model.Maps.OfficeData officeSelected = null)
        {
            if (data != null)
            {
                officesList = data.ToList();
                adapterOffices = new OfficeListAdapter(Context, officesList);
                officesSpinner.Adapter = adapterOffices;
                officesSpinner.Enabled = officesList.Count > 1;

                // Each selection raises the office event with the office at that spinner position.
                officesSpinner.ItemSelected += (o, e) =>
                {
                    OnOfficeSelectedBtnPressed?.Invoke(this, officesList[e.Position]);
                };
            }

            if (officeSelected != null)
            {
                // Linear search by OfficeId, where -1 means not found and the selection is left as
                // it is. For example, offices with ids 7, 3 and 9 and a selected id of 3 give
                // position 1.
                var position = -1;
                for (var i = 0; i < officesList.Count; i++)
                {
                    if (officeSelected.OfficeId == officesList[i].OfficeId)
                    {
                        position = i;
                        break;
                    }
                }

                if (position != -1)
                {
                    // Posted so the selection is applied on a later pass of the UI loop, after the
                    // newly set adapter is in place.
                    officesSpinner.Post(() =>
                    {
                        officesSpinner.SetSelection(position);
                    });
                }
            }
        }

        /// <summary>
        /// Shows an already formatted day and its free hours, replacing the previous grid and
        /// discarding any chosen hour.
        /// </summary>
        public void SetDayAndHoursAvailables(string date, IEnumerable<Domain.Model.Appointment.AppointmentHour> hours)
        {
            datePicker.SetText(date, TextView.BufferType.Normal);
            datePicker.ContentDescription = string.Format("MakeAppointment.StepDate.DateTextField.AccesibilityText".GetLocalizedString(), datePicker.Text) + ", " + "MakeAppointment.StepDate.DatePickerButton.AccesibilityHint".GetLocalizedString();

            if (shouldRequestFocus)
            {
                datePicker.SendAccessibilityEvent(global::Android.Views.Accessibility.EventTypes.ViewFocused);
                shouldRequestFocus = false;
            }

            // A new day invalidates the earlier pick, so Next stays disabled until another hour is
            // tapped.
            btnNext.Enabled = false;
            hourSelected = null;

            adapterHours = new AppointmentHourAdapter(Context, hours);
            gridHourRV.SetAdapter(adapterHours);
            adapterHours.ItemClick += (o, e) =>
            {
                // The click index is a grid position mapped back into the same hours sequence;
                // tapping the third cell passes 2 and selects the third hour.
                HourSelected(hours.ToList()[e]);
            };
        }

        /// <summary>
        /// Sets texts and visibility for the chosen channel and procedure. With several channels,
        /// the info button is hidden and Back is announced as returning to the channel step, or to
        /// the office step for face-to-face. With one channel, Back points to the first step and
        /// the info dialog texts are prepared.
        /// </summary>
        public void SetAppointmentTypesSelected(Domain.Model.Appointment.AppointmentDraft appointment, bool hasMoreThanOneChannel, Domain.Model.Appointment.AppointmentProcedure procedure)
        {
            // Catalan uses Description; any other language uses ESDescription.
            var descriptionProcedure = LocalizationExtension.GetSelectedLang() == Language.LanguageCA ? procedure.Description : procedure.ESDescription;
            // The localization key is built from the enum name, so Phone gives
            // MakeAppointment.StepDate.ChannelPhone.Text; a null translation becomes empty text.
            channel.TextFormatted = HtmlCompat.FromHtml(("MakeAppointment.StepDate.Channel" + appointment.AppointmentTypeSelected.ToString() + ".Text").GetLocalizedString() ?? "", HtmlCompat.FromHtmlModeLegacy);
            // The procedure name is made bold through HTML and falls back to Description when the
            // chosen description is null.
            typeSelected.TextFormatted = HtmlCompat.FromHtml($"{"MakeAppointment.Offices.Procedure.Text".GetLocalizedString()}<b>{descriptionProcedure ?? procedure.Description}</b>", HtmlCompat.FromHtmlModeLegacy);
            infoBtn.Visibility = ViewStates.Visible;

            if (hasMoreThanOneChannel)
            {
                infoBtn.Visibility = ViewStates.Gone;
                btnBack.ContentDescription = "MakeAppointmentStepTwoView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();

                if(appointment.AppointmentTypeSelected == Domain.Model.Appointment.AppointmentTypeEnum.FaceToFace)
                {
                    btnBack.ContentDescription = "MakeAppointmentStepDateView.SelectOffice.Text".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
                }
            }
            else
            {
                btnBack.ContentDescription = "MakeAppointmentStepOneView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();

                // Maps each of the three channels to its button label for the dialog title; a
                // channel missing from this map would throw on lookup.
                var titlesChannel = new Dictionary<Domain.Model.Appointment.AppointmentTypeEnum, string>
                {

                    {Domain.Model.Appointment.AppointmentTypeEnum.Phone, "MakeAppointment.StepTwoPhoneButton.Text".GetLocalizedString()},
                    {Domain.Model.Appointment.AppointmentTypeEnum.Video, "MakeAppointment.StepTwoVideoButton.Text".GetLocalizedString()},
                    {Domain.Model.Appointment.AppointmentTypeEnum.FaceToFace, "MakeAppointment.StepTwoFaceToFaceButton.Text".GetLocalizedString()}
                };

                title = string.Format("MakeAppointment.StepDate.ChannelDialog.Title.Text".GetLocalizedString(), titlesChannel[appointment.AppointmentTypeSelected]);
                subtitle = string.Format("MakeAppointment.Offices.Info.Text".GetLocalizedString(), descriptionProcedure);
            }

            // The office picker and its label apply only to face-to-face appointments.
            if(appointment.AppointmentTypeSelected != Domain.Model.Appointment.AppointmentTypeEnum.FaceToFace)
            {
                officesSpinner.Visibility = ViewStates.Gone;
                officeLabel.Visibility = ViewStates.Gone;
            }
            else
            {
                officesSpinner.Visibility = ViewStates.Visible;
                officeLabel.Visibility = ViewStates.Visible;
            }
        }

        void HourSelected(Domain.Model.Appointment.AppointmentHour hour)
        {
            hourSelected = hour;
            btnNext.Enabled = true;
        }

        /// <summary>
        /// Opens a calendar on today's date. Android months are zero-based, hence Month - 1.
        /// MinDate is the current instant in milliseconds since the Unix epoch, so earlier days
        /// cannot be picked.
        /// </summary>
        private void ShowDatePicker()
        {
            var currentDate = DateTime.Now;
            var datepicker = new DatePickerDialog(context, this, currentDate.Year, currentDate.Month - 1, currentDate.Day);
            var utcDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            datepicker.DatePicker.MinDate = (long)(DateTime.UtcNow - utcDate).TotalMilliseconds;
            datepicker.Show();
        }

        public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
        {
            // Turns the zero-based month back into a normal one (index 0 becomes January), shows
            // the date as dd/MM/yyyy, then raises the day event.
            var date = new DateTime(year, month + 1, dayOfMonth);
            datePicker.SetText(date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), TextView.BufferType.Normal);
            OnDaySelectedBtnPressed?.Invoke(this, date);
        }

        /// <summary>
        /// Shows an info dialog whose body text goes through the localization lookup. The cast
        /// requires the hosting context to be a FragmentActivity.
        /// </summary>
        public void ShowInfoDialog(string titleText, string contentText)
        {
            var infoDialog = new BaseErrorDialog(DomainConstants.DialogType.Info, titleText, null, false, false);

            var view = LayoutInflater.From(Context).Inflate(Resource.Layout.SimpleInfoDialog, null);
            var text = view.FindViewById<TextView>(Resource.Id.text);
            text.Text = contentText.GetLocalizedString();
            infoDialog.SetContent(view);

            var fragmentTransaction = ((FragmentActivity)Context).SupportFragmentManager.BeginTransaction();
            infoDialog.Show(fragmentTransaction, "dialog_error");
        }
    }
}
