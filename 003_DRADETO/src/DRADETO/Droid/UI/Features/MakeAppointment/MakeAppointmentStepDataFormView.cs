/*
 * Drives the personal-data step of the appointment form: it mirrors each text field into a
 * PersonalData object, revalidates the whole form on every edit, and enables the Next button only
 * when the data is complete and valid. Validation of each field goes through the CheckUserInput
 * delegate, and errors appear only once the user has edited a field. A switch adds or removes a
 * nested notarial sub-view whose own field check also gates Next and whose values are merged into
 * the data sent with OnNextButtonPressed. The host must call SetDataForm to reset the form before
 * each use, and it feeds the notarial lists through the Set* pass-through methods.
 */
using System;
using System.Collections.Generic;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Identity;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using BasePresentation;
using Google.Android.Material.Tabs;

namespace DRADETO.Droid.UI.Features.MakeAppointment
{
    /// <summary>
    /// A scrollable form view, registered under a Java name, that owns the data-entry controls for
    /// this step and reports the user's choices back through events.
    /// </summary>
    [Register("dradeto.views.MakeAppointmentStepDataFormView")]
    public class MakeAppointmentStepDataFormView : ScrollView
    {
        /// <summary>
        /// Raised by the Back button after the notarial switch has been reset, with null event
        /// arguments.
        /// </summary>
        public event EventHandler OnReturnButtonPressed = null;
        /// <summary>
        /// Raised by the Next button with the collected data, which already holds the notarial
        /// fields when the switch is on.
        /// </summary>
        public event EventHandler<PersonalData> OnNextButtonPressed = null;
        /// <summary>
        /// Validator called by CheckField for each field. It must be assigned before any field text
        /// changes, because CheckField casts its result straight to bool.
        /// </summary>
        public Func<string, PersonalData.Field, bool> CheckUserInput = null;

        private TextView dataFormSubtitle = null;
        private TextView nifLabel = null;
        private EditText nifText = null;
        private LinearLayout nifErrorLayout = null;
        private TextView nifErrorText = null;
        private TextView nameLabel = null;
        private EditText nameText = null;
        private LinearLayout nameErrorLayout = null;
        private TextView nameErrorText = null;
        private TextView surnameLabel = null;
        private EditText surnameText = null;
        private LinearLayout surnameErrorLayout = null;
        private TextView surnameErrorText = null;
        private TextView phoneLabel = null;
        private EditText phoneText = null;
        private LinearLayout phoneErrorLayout = null;
        private TextView phoneErrorText = null;
        private TextView verifyPhoneLabel = null;
        private EditText verifyPhoneText = null;
        private LinearLayout verifyPhoneErrorLayout = null;
        private TextView verifyPhoneErrorText = null;
        private TextView mailLabel = null;
        private EditText mailText = null;
        private LinearLayout mailErrorLayout = null;
        private TextView mailErrorText = null;
        private TextView infoMailLabel = null;
        private TextView verifyMailLabel = null;
        private EditText verifyMailText = null;
        private LinearLayout verifyMailErrorLayout = null;
        private TextView verifyMailErrorText = null;
        private TextView descriptionLabel = null;
        private TextView descriptionText = null;
        private TextView csvLabel = null;
        private TextView csvText = null;

        private Button btnBack = null;
        private Button btnNext = null;

        private FrameLayout notarialViewContainer = null;
        private MakeAppointmentStepDataFormNotarialView makeAppointmentStepDataFormNotarialView = null;

        private ImageButton notarialDocumentSwitch = null;
        private TextView notarialDocumentLabel = null;
        private TextView notarialDocumentSwitchLabel = null;
        private LinearLayout notarialView = null;

        /// <summary>
        /// Kept in sync with the text fields by the TextChanged handlers, and replaced by a fresh
        /// instance in SetDataForm.
        /// </summary>
        private PersonalData userPersonalData = new PersonalData();
        /// <summary>
        /// True while the notarial sub-view is attached. Check, both buttons and the accessibility
        /// text all read it.
        /// </summary>
        private bool isSwitchOn = false;
        /// <summary>
        /// These per-field flags make a field required in CheckField only after the user has typed
        /// in it, so untouched empty fields show no error.
        /// </summary>
        private bool nifEdited = false;
        private bool nameEdited = false;
        private bool surnameEdited = false;
        private bool phoneEdited = false;
        private bool verifyPhoneEdited = false;
        private bool mailEdited = false;
        private bool verifyMailEdited = false;
        /// <summary>
        /// Set by SetDataForm. When false, the mail fields are validated only if they hold text,
        /// and empty mail does not block Next.
        /// </summary>
        private bool isMailMandatory = false;
        private bool isUserLogged = false;
        private AppointmentDraft appointmentData = new AppointmentDraft();
        Context context;
        MakeAppointmentFragment parentFragment;
        /// <summary>
        /// parentFragment must be stored before Init runs, because Init passes it on to the
        /// notarial sub-view it creates.
        /// </summary>
        public MakeAppointmentStepDataFormView(Context context, bool isLogged, MakeAppointmentFragment parentFragment) : base(context)
        {
            this.parentFragment = parentFragment;
            this.context = context;
            Init(isLogged);
        }

        private void Init(bool isLogged)
        {
            // The layout is inflated into this view itself (attachToRoot true), so the
            // FindViewById lookups that follow search the inflated layout.
            LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.lay_make_appointment_personal_data_view, this, true);
            isUserLogged = isLogged;
            dataFormSubtitle = FindViewById<TextView>(Resource.Id.dataFormSubtitle);
            nifLabel = FindViewById<TextView>(Resource.Id.nifLabel);
            nifText = FindViewById<EditText>(Resource.Id.nifText);
            nifErrorLayout = FindViewById<LinearLayout>(Resource.Id.nifErrorLayout);
            nifErrorText = FindViewById<TextView>(Resource.Id.nifErrorText);
            nifText = FindViewById<EditText>(Resource.Id.nifText);
            nameLabel = FindViewById<TextView>(Resource.Id.nameLabel);
            nameText = FindViewById<EditText>(Resource.Id.nameText);
            nameErrorLayout = FindViewById<LinearLayout>(Resource.Id.nameErrorLayout);
            nameErrorText = FindViewById<TextView>(Resource.Id.nameErrorText);
            surnameLabel = FindViewById<TextView>(Resource.Id.surnameLabel);
            surnameText = FindViewById<EditText>(Resource.Id.surnameText);
            surnameErrorLayout = FindViewById<LinearLayout>(Resource.Id.surnameErrorLayout);
            surnameErrorText = FindViewById<TextView>(Resource.Id.surnameErrorText);
            phoneLabel = FindViewById<TextView>(Resource.Id.phoneLabel);
            phoneText = FindViewById<EditText>(Resource.Id.phoneText);
            phoneErrorLayout = FindViewById<LinearLayout>(Resource.Id.phoneErrorLayout);
            phoneErrorText = FindViewById<TextView>(Resource.Id.phoneErrorText);
            verifyPhoneLabel = FindViewById<TextView>(Resource.Id.verifyPhoneLabel);
            verifyPhoneText = FindViewById<EditText>(Resource.Id.verifyPhoneText);
            verifyPhoneErrorLayout = FindViewById<LinearLayout>(Resource.Id.verifyPhoneErrorLayout);
            verifyPhoneErrorText = FindViewById<TextView>(Resource.Id.verifyPhoneErrorText);
            mailLabel = FindViewById<TextView>(Resource.Id.mailLabel);
            mailText = FindViewById<EditText>(Resource.Id.mailText);
            mailErrorLayout = FindViewById<LinearLayout>(Resource.Id.mailErrorLayout);
            mailErrorText = FindViewById<TextView>(Resource.Id.mailErrorText);
            infoMailLabel = FindViewById<TextView>(Resource.Id.infoMailLabel);
            verifyMailLabel = FindViewById<TextView>(Resource.Id.verifyMailLabel);
            verifyMailText = FindViewById<EditText>(Resource.Id.verifyMailText);
            verifyMailErrorLayout = FindViewById<LinearLayout>(Resource.Id.verifyMailErrorLayout);
            verifyMailErrorText = FindViewById<TextView>(Resource.Id.verifyMailErrorText);
            descriptionLabel = FindViewById<TextView>(Resource.Id.descriptionLabel);
            descriptionText = FindViewById<TextView>(Resource.Id.descriptionText);
            csvLabel = FindViewById<TextView>(Resource.Id.csvLabel);
            csvText = FindViewById<TextView>(Resource.Id.csvText);

            notarialViewContainer = FindViewById<FrameLayout>(Resource.Id.notarialViewContainer);

            btnBack = FindViewById<Button>(Resource.Id.btnBack);
            btnNext = FindViewById<Button>(Resource.Id.btnNext);

            notarialDocumentSwitch = FindViewById<ImageButton>(Resource.Id.notarialDocument);
            notarialDocumentLabel = FindViewById<TextView>(Resource.Id.notarialDocumentLabel);
            notarialDocumentSwitchLabel = FindViewById<TextView>(Resource.Id.notarialDocumentSwitchLabel);
            notarialView = FindViewById<LinearLayout>(Resource.Id.notarialView);

            // Restricts both phone fields to a numeric keyboard class. No format check happens
            // here.
            phoneText.InputType = InputTypes.ClassNumber;
            verifyPhoneText.InputType = InputTypes.ClassNumber;

            // If the notarial sub-view is showing, it is cleared and detached and the switch is
            // turned off first, so the form is back in its default state when the host navigates
            // back.
            btnBack.Click += (object e, EventArgs o) =>
            {
                if (isSwitchOn)
                {
                    makeAppointmentStepDataFormNotarialView.ClearTextFieldValues();
                    notarialViewContainer.RemoveView(makeAppointmentStepDataFormNotarialView);
                    ToggleSwitch();
                }
                OnReturnButtonPressed?.Invoke(this, null);
            };

            // Notarial values are merged into the personal data only while the switch is on.
            // Otherwise the data is sent as the text handlers left it.
            btnNext.Click += (object e, EventArgs o) =>
            {
                if (isSwitchOn)
                {
                    userPersonalData = makeAppointmentStepDataFormNotarialView.CompletePersonalData(userPersonalData);
                }
                OnNextButtonPressed?.Invoke(this, userPersonalData);
            };
            // Each main field follows the same pattern: copy the text into userPersonalData, mark
            // the field as edited, then revalidate the whole form so the Next button reflects
            // every field.
            nifText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.NIF = nifText.Text;
                nifEdited = true;
                Check();
            };

            nameText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.Name = nameText.Text;
                nameEdited = true;
                Check();
            };

            surnameText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.Surname = surnameText.Text;
                surnameEdited = true;
                Check();
            };

            phoneText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.Phone = phoneText.Text;
                phoneEdited = true;
                Check();
            };

            // When focus leaves the phone field, the confirmation field is compared with it at
            // once, before the user reaches it. The mail field does the same below.
            phoneText.FocusChange += (object e, FocusChangeEventArgs o) =>
            {
                CheckVerify(o.HasFocus, phoneText, verifyPhoneText, verifyPhoneErrorLayout, verifyPhoneErrorText);
            };
            verifyPhoneText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.VerifyPhone = verifyPhoneText.Text;
                verifyPhoneEdited = true;
                Check();
            };

            mailText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.Mail = mailText.Text;
                mailEdited = true;
                Check();
            };

            mailText.FocusChange += (object e, FocusChangeEventArgs o) =>
            {
                CheckVerify(o.HasFocus, mailText, verifyMailText, verifyMailErrorLayout, verifyMailErrorText);
            };
            verifyMailText.TextChanged += (object e, Android.Text.TextChangedEventArgs o) =>
            {
                userPersonalData.VerifyMail = verifyMailText.Text;
                verifyMailEdited = true;
                Check();
            };

            // Description and CSV text are copied into the data but never marked as edited or
            // revalidated, so they do not affect the Next button.
            descriptionText.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                userPersonalData.descripcionTramite = descriptionText.Text;
            };

            csvText.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                userPersonalData.codiCsv = csvText.Text;
            };

            // The image button acts as a two-state switch, and each click flips it through
            // ToggleSwitch.
            notarialDocumentSwitch.Click += (object es, EventArgs e) => { ToggleSwitch(); };

            // The notarial sub-view is created once and reused. ToggleSwitch only adds it to or
            // removes it from the container.
            makeAppointmentStepDataFormNotarialView = new MakeAppointmentStepDataFormNotarialView(context, parentFragment);

            // Edits inside the notarial sub-view re-run the whole-form check, so Next tracks those
            // fields too.
            makeAppointmentStepDataFormNotarialView.FieldChanged += (object o, EventArgs e) => Check();

            // Runs last because it writes to every view looked up above.
            ApplyTranslates();

        }

        /// <summary>
        /// Flips between the two switch states. Turning on clears the sub-view's values and
        /// attaches it, and turning off detaches it. The label and drawable are updated to match
        /// the new state.
        /// </summary>
        private void ToggleSwitch()
        {
            if (isSwitchOn)
            {
                notarialDocumentSwitchLabel.Text = "MakeAppointment.StepDataForm.NotarialDocumentSwitchLabel.No.Text".GetLocalizedString();
                notarialDocumentSwitch.SetBackgroundResource(Resource.Drawable.custom_toggle_no_inactive);

                notarialViewContainer.RemoveView(makeAppointmentStepDataFormNotarialView);
            }
            else
            {
                // Clearing before attaching means a reopened notarial section never shows values
                // left from earlier use.
                makeAppointmentStepDataFormNotarialView.ClearTextFieldValues();
                notarialDocumentSwitchLabel.Text = "MakeAppointment.StepDataForm.NotarialDocumentSwitchLabel.Yes.Text".GetLocalizedString();
                notarialDocumentSwitch.SetBackgroundResource(Resource.Drawable.custom_toggle_yes_inactive);
                
                notarialViewContainer.AddView(makeAppointmentStepDataFormNotarialView);
            }

            // The flag flips only after the view changes. Check and UpdateSwitchAccessibility then
            // read the new state.
            isSwitchOn = !isSwitchOn;

            Check();
            
            UpdateSwitchAccessibility();
        }

        /// <summary>
        /// This and the following Set* methods pass data straight through to the notarial sub-view,
        /// which works whether or not it is currently attached.
        /// </summary>
        public void SetAppointmentNotaryList(List<Pair> data)
        {
            makeAppointmentStepDataFormNotarialView.SetAppointmentNotaryList(data);
        }

        public void SetProvinces(List<Pair> data)
        {
            makeAppointmentStepDataFormNotarialView.SetProvinces(data);
        }

        public void SetMunicipalities(List<Pair> data)
        {
            makeAppointmentStepDataFormNotarialView.SetMunicipalities(data);
        }

        public void SetProvince(Pair province)
        {
            makeAppointmentStepDataFormNotarialView.SetProvince(province);
        }

        public void SetMunicipality(Pair municipality) { makeAppointmentStepDataFormNotarialView.SetMunicipality(municipality); }

        public void SetNotary(Pair notary) { makeAppointmentStepDataFormNotarialView.SetNotary(notary); }

        /// <summary>
        /// Fills in all static labels, hints and accessibility descriptions. The switch label is
        /// always set to its "No" text here.
        /// </summary>
        public void ApplyTranslates()
        {
            dataFormSubtitle.Text = "MakeAppointment.StepDataForm.Subtitle.Text".GetLocalizedString();
            nifLabel.Text = "MakeAppointment.StepDataForm.NifLabel.Text".GetLocalizedString();
            nameLabel.Text = "MakeAppointment.StepDataForm.NameLabel.Text".GetLocalizedString();
            surnameLabel.Text = "MakeAppointment.StepDataForm.SurnameLabel.Text".GetLocalizedString();
            phoneLabel.Text = "MakeAppointment.StepDataForm.PhoneLabel.Text".GetLocalizedString();
            verifyPhoneLabel.Text = "MakeAppointment.StepDataForm.VerifyPhoneLabel.Text".GetLocalizedString();
            mailLabel.Text = "MakeAppointment.StepDataForm.MailLabel.Text".GetLocalizedString();
            infoMailLabel.Text = "MakeAppointment.StepDataForm.InfoMail.Text".GetLocalizedString();
            verifyMailLabel.Text = "MakeAppointment.StepDataForm.VerifyMailLabel.Text".GetLocalizedString();

            btnBack.Text = "MakeAppointment.ButtonBack.Text".GetLocalizedString();
            btnNext.Text = "MakeAppointment.ButtonNext.Text".GetLocalizedString();

            notarialDocumentLabel.Text = "MakeAppointment.StepDataForm.NotarialDocumentLabel.Text".GetLocalizedString();
            notarialDocumentSwitchLabel.Text = "MakeAppointment.StepDataForm.NotarialDocumentSwitchLabel.No.Text".GetLocalizedString();

            nifLabel.ContentDescription = "MakeAppointment.StepDataForm.NifLabel.AccessibilityText".GetLocalizedString();
            nifText.ContentDescription = "MakeAppointment.StepDataForm.NifLabel.AccessibilityText".GetLocalizedString();
            nameLabel.ContentDescription = "MakeAppointment.StepDataForm.NameLabel.AccessibilityText".GetLocalizedString();
            nameText.ContentDescription = "MakeAppointment.StepDataForm.NameLabel.AccessibilityText".GetLocalizedString();
            nameText.Hint = "MakeAppointment.StepDataForm.NamePlaceholder.Text".GetLocalizedString();
            surnameLabel.ContentDescription = "MakeAppointment.StepDataForm.SurnameLabel.AccessibilityText".GetLocalizedString();
            surnameText.ContentDescription = "MakeAppointment.StepDataForm.SurnameLabel.AccessibilityText".GetLocalizedString();
            surnameText.Hint = "MakeAppointment.StepDataForm.SurnamePlaceholder.Text".GetLocalizedString();
            phoneLabel.ContentDescription = "MakeAppointment.StepDataForm.PhoneLabel.AccessibilityText".GetLocalizedString();
            phoneText.ContentDescription = "MakeAppointment.StepDataForm.PhoneLabel.AccessibilityText".GetLocalizedString();
            phoneText.Hint = "MakeAppointment.StepDataForm.PhonePlaceholder.Text".GetLocalizedString();
            verifyPhoneLabel.ContentDescription = "MakeAppointment.StepDataForm.VerifyPhoneLabel.AccessibilityText".GetLocalizedString();
            verifyPhoneText.ContentDescription = "MakeAppointment.StepDataForm.VerifyPhoneLabel.AccessibilityText".GetLocalizedString();
            verifyPhoneText.Hint = "MakeAppointment.StepDataForm.PhonePlaceholder.Text".GetLocalizedString();
            mailText.ContentDescription = "MakeAppointment.StepDataForm.MailLabel.AccessibilityText".GetLocalizedString();
            mailText.Hint = "MakeAppointment.StepDataForm.EmailPlaceholder.Text".GetLocalizedString();
            verifyMailText.ContentDescription = "MakeAppointment.StepDataForm.VerifyMailLabel.AccessibilityText".GetLocalizedString();
            verifyMailText.Hint = "MakeAppointment.StepDataForm.EmailPlaceholder.Text".GetLocalizedString();


            descriptionLabel.Text = "MakeAppointment.StepDataForm.Description.Text".GetLocalizedString();
            csvLabel.Text = "MakeAppointment.StepDataForm.CsvLabel.Text".GetLocalizedString();

            // The back button's spoken description is prefixed by a different step title depending
            // on whether the user is logged in.
            if (isUserLogged)
            {
                btnBack.ContentDescription = "MakeAppointmentStepPersonalDataView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            }
            else
            {
                btnBack.ContentDescription = "MakeAppointmentStepDateView.Title".GetLocalizedString() + " " + "ACCESSIBILITY_BACK_BUTTON".GetLocalizedString();
            }
            btnNext.ContentDescription = "MakeAppointment.ButtonNext.AccesibilityText".GetLocalizedString();
            // The switch's own description depends on isSwitchOn, so it is refreshed through the
            // shared helper.
            UpdateSwitchAccessibility();
        }

        /// <summary>
        /// Resets the form for a new pass. With userInfo the identity fields are filled and locked,
        /// and without it they are cleared and editable. The rest of the form is cleared, the mail
        /// labels are set to match mailMandatory, every error is hidden, and Next is disabled.
        /// </summary>
        public void SetDataForm(UserInfo userInfo, bool hasNotarialDocument, bool mailMandatory)
        {
            // A new object is used so nothing carries over from an earlier pass. The Text
            // assignments below refill it through the TextChanged handlers.
            userPersonalData = new PersonalData();

            if (userInfo != null)
            {
                // Assigning Text runs the TextChanged handlers, which also set the edited flags
                // and call Check. That is why the flags and error visuals are reset further down.
                nifText.Text = userInfo.NifPresentador;
                nifText.Enabled = false;
                nameText.Text = userInfo.Nombre;
                nameText.Enabled = false;
                // The two surname parts are joined with a space. For example, "Garcia" and "Lopez"
                // give "Garcia Lopez", and an empty second part leaves a trailing space.
                surnameText.Text = $"{userInfo.Apellido1} {userInfo.Apellido2}";
                surnameText.Enabled = false;

                userPersonalData.NIF = userInfo.NifPresentador;
                userPersonalData.Name = userInfo.Nombre;
                userPersonalData.Surname = $"{userInfo.Apellido1} {userInfo.Apellido2}";
            }
            else
            {
                nifText.Text = "";
                nifText.Enabled = true;
                nameText.Text = "";
                nameText.Enabled = true;
                surnameText.Text = "";
                surnameText.Enabled = true;
            }

            phoneText.Text = "";
            verifyPhoneText.Text = "";
            mailText.Text = "";
            verifyMailText.Text = "";
            descriptionText.Text = "";
            csvText.Text = "";

            // Cleared after all Text assignments, because each assignment above set its flag
            // through the handler.
            nifEdited = false;
            nameEdited = false;
            surnameEdited = false;
            phoneEdited = false;
            verifyPhoneEdited = false;
            mailEdited = false;
            verifyMailEdited = false;

            // Stored for Check, which decides whether the mail fields are required and whether
            // empty mail may pass.
            isMailMandatory = mailMandatory;
            if (mailMandatory)
            {
                mailLabel.Text = "MakeAppointment.StepDataForm.MailLabel.Mandatory.Text".GetLocalizedString();
                mailText.ContentDescription = "MakeAppointment.StepDataForm.MailLabel.Mandatory.AccessibilityText".GetLocalizedString();
                verifyMailLabel.Text = "MakeAppointment.StepDataForm.VerifyMailLabel.Mandatory.Text".GetLocalizedString();
                verifyMailText.ContentDescription = "MakeAppointment.StepDataForm.VerifyMailLabel.Mandatory.AccessibilityText".GetLocalizedString();
            }
            else
            {
                mailLabel.Text = "MakeAppointment.StepDataForm.MailLabel.Text".GetLocalizedString();
                mailText.ContentDescription = "MakeAppointment.StepDataForm.MailLabel.AccessibilityText".GetLocalizedString();
                verifyMailLabel.Text = "MakeAppointment.StepDataForm.VerifyMailLabel.Text".GetLocalizedString();
                verifyMailText.ContentDescription = "MakeAppointment.StepDataForm.VerifyMailLabel.AccessibilityText".GetLocalizedString();
            }

            // The checks run during the Text assignments may have shown errors, so every field is
            // forced back to the neutral border with its error hidden.
            nifText.SetBackgroundResource(Resource.Drawable.border_field_light);
            nifErrorLayout.Visibility = ViewStates.Gone;
            nameText.SetBackgroundResource(Resource.Drawable.border_field_light);
            nameErrorLayout.Visibility = ViewStates.Gone;
            surnameText.SetBackgroundResource(Resource.Drawable.border_field_light);
            surnameErrorLayout.Visibility = ViewStates.Gone;
            phoneText.SetBackgroundResource(Resource.Drawable.border_field_light);
            phoneErrorLayout.Visibility = ViewStates.Gone;
            verifyPhoneText.SetBackgroundResource(Resource.Drawable.border_field_light);
            verifyPhoneErrorLayout.Visibility = ViewStates.Gone;
            mailText.SetBackgroundResource(Resource.Drawable.border_field_light);
            mailErrorLayout.Visibility = ViewStates.Gone;
            verifyMailText.SetBackgroundResource(Resource.Drawable.border_field_light);
            verifyMailErrorLayout.Visibility = ViewStates.Gone;

            // Forced off even if the intermediate checks enabled it. The next edit decides it
            // again.
            btnNext.Enabled = false;

            // Only the visibility of the switch row depends on hasNotarialDocument. Whether the
            // switch is on is not changed here.
            notarialView.Visibility = hasNotarialDocument ? ViewStates.Visible : ViewStates.Gone;
        }


        /// <summary>
        /// Revalidates every field and returns whether Next is now enabled. Field visuals are
        /// updated first. Enabling itself depends on userPersonalData.IsCompleteAndValid, the mail
        /// rule, and, while the switch is on, the notarial sub-view's check.
        /// </summary>
        private bool Check()
        {
            CheckField(nifText, nifErrorLayout, nifErrorText, PersonalData.Field.NIF, nifEdited);
            CheckField(nameText, nameErrorLayout, nameErrorText, PersonalData.Field.Name, nameEdited);
            CheckField(surnameText, surnameErrorLayout, surnameErrorText, PersonalData.Field.Surname, surnameEdited);
            CheckField(phoneText, phoneErrorLayout, phoneErrorText, PersonalData.Field.Phone, phoneEdited);
            // The confirmation field uses the phone rule and must also match phoneText. A valid
            // "600" against "601" gets the mismatch message.
            CheckField(verifyPhoneText, verifyPhoneErrorLayout, verifyPhoneErrorText, PersonalData.Field.Phone, verifyPhoneEdited, phoneText);
            // Mail errors are shown only when mail is mandatory and the field has been edited, or
            // when the field holds text.
            CheckField(mailText, mailErrorLayout, mailErrorText, PersonalData.Field.Mail, isMailMandatory && mailEdited);
            CheckField(verifyMailText, verifyMailErrorLayout, verifyMailErrorText, PersonalData.Field.Mail, isMailMandatory && verifyMailEdited, mailText);
            // For example, when mail is mandatory and only mailText has text, this is false and
            // Next stays disabled. When mail is optional, it is always true.
            bool mailCheckValid = !isMailMandatory || (!string.IsNullOrEmpty(mailText.Text) && !string.IsNullOrEmpty(verifyMailText.Text));
            // The notarial check runs only while the sub-view is attached. Otherwise only the
            // personal-data and mail conditions count.
            btnNext.Enabled = isSwitchOn ? makeAppointmentStepDataFormNotarialView.CheckNotarialViewFields() && userPersonalData.IsCompleteAndValid() && mailCheckValid : userPersonalData.IsCompleteAndValid() && mailCheckValid;
            return btnNext.Enabled;
        }

        /// <summary>
        /// Shows one field's error state. A field is judged when it is required or non-empty. A
        /// failing format check wins over a mismatch, so a bad value shows Required (if empty) or
        /// Format (if not) rather than Equal.
        /// </summary>
        private void CheckField(EditText editText, LinearLayout linearError, TextView errorTextView, PersonalData.Field field, bool isRequired = true, EditText equalThanEditText = null)
        {
            // The cast throws if CheckUserInput is unassigned, so the delegate has to be set
            // before any text event fires.
            var isValid = (bool)CheckUserInput?.Invoke(editText.Text, field);
            bool match = equalThanEditText == null || editText.Text.Equals(equalThanEditText.Text);

            // An unedited, empty, optional field falls to the else branch and is shown as neutral.
            // A non-empty field is always judged.
            if (isRequired || !string.IsNullOrEmpty(editText.Text))
            {
                if (isValid && match)
                {
                    editText.SetBackgroundResource(Resource.Drawable.border_field_light);
                    linearError.Visibility = ViewStates.Gone;
                }
                else
                {
                    // For example, text "" gives the Required message, text "abc" that fails the
                    // validator gives the Format message, and a valid value differing from
                    // equalThanEditText gives the Equal message.
                    if (!isValid)
                    {
                        errorTextView.Text = string.IsNullOrEmpty(editText.Text)
                            ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString()
                            : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
                        linearError.Visibility = ViewStates.Visible;
                    }
                    else if (!match)
                    {
                        errorTextView.Text = "MakeAppointment.StepDataForm.EqualError.Text".GetLocalizedString();
                        linearError.Visibility = ViewStates.Visible;
                    }

                    editText.SetBackgroundResource(Resource.Drawable.border_field_wrong);
                }
            }
            else
            {
                editText.SetBackgroundResource(Resource.Drawable.border_field_light);
                linearError.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Runs only when the primary field loses focus. It compares that field with its
        /// confirmation field and marks only the confirmation field, so an empty confirmation field
        /// counts as a mismatch once the primary field holds text.
        /// </summary>
        private void CheckVerify(bool hasFocus, EditText editText, EditText verifyEditText, LinearLayout linearError, TextView errorTextView)
        {
            if (!hasFocus)
            {
                if (editText.Text != null && !editText.Text.Equals(verifyEditText.Text))
                {
                    errorTextView.Text = "MakeAppointment.StepDataForm.EqualError.Text".GetLocalizedString();
                    linearError.Visibility = ViewStates.Visible;
                    verifyEditText.SetBackgroundResource(Resource.Drawable.border_field_wrong);
                }
                else
                {
                    verifyEditText.SetBackgroundResource(Resource.Drawable.border_field_light);
                    linearError.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Sets the switch's spoken description from isSwitchOn. It is called after every toggle
        /// and from ApplyTranslates.
        /// </summary>
        private void UpdateSwitchAccessibility()
        {
            notarialDocumentSwitch.ContentDescription = isSwitchOn ?
                "MakeAppointment.StepDataForm.NotarialDocumentSwitchSelected.AccessibilityText".GetLocalizedString() :
                "MakeAppointment.StepDataForm.NotarialDocumentSwitchNotSelected.AccessibilityText".GetLocalizedString();
        }
    }
}
