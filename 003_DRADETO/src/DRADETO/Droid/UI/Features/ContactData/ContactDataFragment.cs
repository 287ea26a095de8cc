/*
 * Lets the user review and edit the contact email and phone, confirm any changed value, and choose
 * electronic or email notifications before sending everything through the presenter.
 * SetInitialData loads the stored values and SetData decides which notification section to show.
 * Every text or checkbox change then runs CheckAcceptBtn, which goes through CheckInputs and then
 * CheckEmails or CheckPhones to restyle the fields and enable or disable the accept button. The
 * presenter calls the Show* methods back to open exit, notification and info dialogs. Those
 * dialogs build HTML bodies with HtmlAgilityPack and HtmlCompat and rewrite every "http" so links
 * use the external URL scheme.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Widget;
using Android.Text.Method;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Graphics;
using AndroidX.Fragment.App;
using HtmlAgilityPack;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain.Model.ContactData;
using DRADETO.Presentation.UI.Features.ContactData;
using System.Runtime;
using AndroidX.Core.Text;
using DRADETO.Droid.Utils;
using Android.Util;
using DRADETO.Droid.UI.Features.Main;

namespace DRADETO.Droid.UI.Features.ContactData
{
    /// <summary>
    /// Acts as the ContactDataUI view for ContactDataPresenter. The presenter drives it through
    /// SetInitialData, SetData and the dialog methods, and every user action is forwarded back to
    /// the presenter. The field validation state lives in the widgets themselves, in their
    /// background, icon and error visibility, and is recomputed from scratch on each change.
    /// </summary>
    public class ContactDataFragment : DRADETOBaseFragment<ContactDataPresenter>, ContactDataUI
    {
        TextView title;
        ImageButton closeBtn;
        TextView description;
        Button infoBtn;
        LinearLayout emailView;
        TextView emailTitle;
        EditText emailText;
        LinearLayout confirmEmailView;
        TextView confirmEmailTitle;
        EditText confirmEmailText;
        LinearLayout phoneView;
        TextView phoneTitle;
        EditText phoneText;
        LinearLayout confirmPhoneView;
        TextView confirmPhoneTitle;
        EditText confirmPhoneText;
        LinearLayout electronicNotificationsView;
        LinearLayout electronicNotificationsDescriptionView;
        ImageView electronicNotificationsImage;
        TextView electronicNotificationsDescription;
        LinearLayout electronicNotificationsAcceptView;
        CheckBox electronicNotificationsCheckbox;
        TextView electronicNotificationsAcceptText;
        ImageButton electronicNotificationsInfoBtn;
        Button treatmentAcceptBtn;
        LinearLayout warningView;
        TextView warningTitle;
        TextView warningText;
        Button acceptButton;
        Button cancelButton;

        ImageView emailCorrectImage;
        ImageView confirmEmailCorrectImage;
        ImageView phoneCorrectImage;
        ImageView confirmPhoneCorrectImage;

        LinearLayout emailError;
        TextView emailErrorText;
        LinearLayout confirmEmailError;
        TextView confirmEmailErrorText;

        LinearLayout phoneError;
        TextView phoneErrorText;
        LinearLayout confirmPhoneError;
        TextView confirmPhoneErrorText;

        LinearLayout obligatoryView;
        TextView obligatoryTitle;
        TextView obligatoryText;

        /// <summary>
        /// Mirrors whether warningView is visible. AddWarningView flips both together, so callers
        /// read this flag instead of the view's visibility. The email and phone handlers share it.
        /// </summary>
        private bool warningViewShown = false;
        /// <summary>
        /// Lets the first checkbox check on the my-data path pass without asking the presenter.
        /// SetData clears it when the checkbox is not pre-checked, so in that case every later
        /// check reaches the presenter.
        /// </summary>
        private bool firstTime = true;
        /// <summary>
        /// Stored contact data. After InitialConfiguration its Emails and Phones are never null,
        /// and only their first entry is used as the current value to compare against.
        /// </summary>
        private ContactDataPopup data;
        /// <summary>
        /// When true, close and cancel call presenter.GoBack instead of CloseClicked, and the first
        /// programmatic check of the notifications checkbox is not reported to the presenter.
        /// </summary>
        private bool fromMyData = false;
        /// <summary>
        /// Set from the checkElectronicNotifications argument of SetInitialData. SetData reads it
        /// to pre-check the checkbox and to keep the info button visible.
        /// </summary>
        private bool firtsCheck = false;

        /// <summary>
        /// Assigned only in SetData. Activated and Type drive which notification section is shown
        /// and which arguments SendContactData receives. The email and phone handlers read it only
        /// when a value differs from the stored one.
        /// </summary>
        private ContactDataCheckNotications checkElectronicNotifications;
        private ContactDataCheckNotications checkNotices;

        internal static ContactDataFragment NewInstance() => new ContactDataFragment();

        /// <summary>
        /// Links the presenter back to this fragment so that its callbacks reach the ContactDataUI
        /// methods below.
        /// </summary>
        protected override void AssingPresenterView()
        {
            presenter.View = this;
        }

        protected override int GetFragmentLayout() => DRADETO.Droid.Resource.Layout.contact_data_fragment;

        /// <summary>
        /// Stores the values that later handlers need, then fills the fields. InitialConfiguration
        /// writes into views, so this must run after AssingViews has resolved them.
        /// </summary>
        public void SetInitialData(ContactDataPopup data, bool fromMyData, bool checkElectronicNotifications)
        {
            this.data = data;
            this.fromMyData = fromMyData;
            this.firtsCheck = checkElectronicNotifications;

            InitialConfiguration();
        }

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.contactDataTitle);
            closeBtn = view.FindViewById<ImageButton>(Resource.Id.contactDataCloseBtn);
            description = view.FindViewById<TextView>(Resource.Id.contactDataDescription);
            infoBtn = view.FindViewById<Button>(Resource.Id.contactDataInfo);
            emailView = view.FindViewById<LinearLayout>(Resource.Id.contactDataEmailView);
            emailTitle = view.FindViewById<TextView>(Resource.Id.contactDataEmailTitle);
            emailText = view.FindViewById<EditText>(Resource.Id.contactDataEmailText);
            confirmEmailView = view.FindViewById<LinearLayout>(Resource.Id.contactDataConfirmEmailView);
            confirmEmailTitle = view.FindViewById<TextView>(Resource.Id.contactDataConfirmEmailTitle);
            confirmEmailText = view.FindViewById<EditText>(Resource.Id.contactDataConfirmEmailText);
            phoneView = view.FindViewById<LinearLayout>(Resource.Id.contactDataPhoneView);
            phoneTitle = view.FindViewById<TextView>(Resource.Id.contactDataPhoneTitle);
            phoneText = view.FindViewById<EditText>(Resource.Id.contactDataPhoneText);
            confirmPhoneView = view.FindViewById<LinearLayout>(Resource.Id.contactDataConfirmPhoneView);
            confirmPhoneTitle = view.FindViewById<TextView>(Resource.Id.contactDataConfirmPhoneTitle);
            confirmPhoneText = view.FindViewById<EditText>(Resource.Id.contactDataConfirmPhoneText);
            electronicNotificationsView = view.FindViewById<LinearLayout>(Resource.Id.contactDataElectronicNotificationsView);
            electronicNotificationsDescriptionView = view.FindViewById<LinearLayout>(Resource.Id.contactDataElectronicNotificationsDescriptionView);
            electronicNotificationsImage = view.FindViewById<ImageView>(Resource.Id.contactDataElectronicNotificationsImage);
            electronicNotificationsDescription = view.FindViewById<TextView>(Resource.Id.contactDataElectronicNotificationsDescription);
            electronicNotificationsAcceptView = view.FindViewById<LinearLayout>(Resource.Id.contactDataElectronicNotificationsAcceptView);
            electronicNotificationsCheckbox = view.FindViewById<CheckBox>(Resource.Id.contactDataElectronicNotificationsCheckbox);
            electronicNotificationsAcceptText = view.FindViewById<TextView>(Resource.Id.contactDataElectronicNotificationsAcceptText);
            electronicNotificationsInfoBtn = view.FindViewById<ImageButton>(Resource.Id.contactDataElectronicNotificationsInfoBtn);
            treatmentAcceptBtn = view.FindViewById<Button>(Resource.Id.contactDataTreatmentView);
            warningView = view.FindViewById<LinearLayout>(Resource.Id.contactDataWarningView);
            warningTitle = view.FindViewById<TextView>(Resource.Id.contactDataWarningTitle);
            warningText = view.FindViewById<TextView>(Resource.Id.contactDataWarningText);
            acceptButton = view.FindViewById<Button>(Resource.Id.contactDataAcceptBtn);
            cancelButton = view.FindViewById<Button>(Resource.Id.contactDataCancelBtn);
            emailCorrectImage = view.FindViewById<ImageView>(Resource.Id.contactDataEmailCorrectImage);
            confirmEmailCorrectImage = view.FindViewById<ImageView>(Resource.Id.contactDataConfirmEmailCorrectImage);
            phoneCorrectImage = view.FindViewById<ImageView>(Resource.Id.contactDataPhoneCorrectImage);
            confirmPhoneCorrectImage = view.FindViewById<ImageView>(Resource.Id.contactDataConfirmPhoneCorrectImage);
            emailError = view.FindViewById<LinearLayout>(Resource.Id.contactDataEmailError);
            emailErrorText = view.FindViewById<TextView>(Resource.Id.contactDataEmailErroText);
            confirmEmailError = view.FindViewById<LinearLayout>(Resource.Id.contactDataConfirmEmailError);
            confirmEmailErrorText = view.FindViewById<TextView>(Resource.Id.contactDataConfirmEmailErroText);
            phoneError = view.FindViewById<LinearLayout>(Resource.Id.contactDataPhoneError);
            phoneErrorText = view.FindViewById<TextView>(Resource.Id.contactDataPhoneErroText);
            confirmPhoneError = view.FindViewById<LinearLayout>(Resource.Id.contactDataConfirmPhoneError);
            confirmPhoneErrorText = view.FindViewById<TextView>(Resource.Id.contactDataConfirmPhoneErroText);
            obligatoryView = view.FindViewById<LinearLayout>(Resource.Id.contactDataObligatoryView);
            obligatoryTitle = view.FindViewById<TextView>(Resource.Id.contactDataObligatoryTitle);
            obligatoryText = view.FindViewById<TextView>(Resource.Id.contactDataObligatoryText);

            // Both phone fields use the phone keyboard. The format itself is judged later by
            // presenter.CheckPhone.
            phoneText.InputType = InputTypes.ClassPhone;
            confirmPhoneText.InputType = InputTypes.ClassPhone;

            // The header close button and the cancel button share CloseBtnClickValidation, so both
            // exit the same way.
            closeBtn.Click += (o, e) =>
            {
                CloseBtnClickValidation();
            };

            // Fires both on taps and on programmatic changes of Checked, such as those in SetData
            // and the dialogs. All of them therefore pass through the same validation.
            electronicNotificationsCheckbox.CheckedChange += (o, e) =>
            {
                electronicNotificationsCheckboxValidation();
            };

            infoBtn.Click += (o, e) =>
            {
                presenter.InfoViewClicked();
            };

            treatmentAcceptBtn.Click += (o, e) =>
            {
                presenter.TreatmentAcceptViewClicked();
            };

            electronicNotificationsInfoBtn.Click += (o, e) =>
            {
                electronicNotificationsInfoBtnClick();
            };

            acceptButton.Click += (o, e) => AcceptButtonClick();

            cancelButton.Click += (o, e) => CloseBtnClickValidation();

            // TextChanged also fires when InitialConfiguration writes the stored values. The
            // initial load therefore runs validation and restyles the fields before the user types
            // anything.
            emailText.TextChanged += (o, e) => EmailTextValidation();
            // The confirmation fields do not toggle any view; they only trigger a recomputation of
            // the accept button.
            confirmEmailText.TextChanged += (o, e) => CheckAcceptBtn();

            phoneText.TextChanged += (o, e) => PhoneTextValidation();
            confirmPhoneText.TextChanged += (o, e) => CheckAcceptBtn();

            // The button stays disabled until a CheckAcceptBtn pass finds every input acceptable.
            acceptButton.Enabled = false;
            obligatoryView.Visibility = ViewStates.Gone;

            // Marking the title as a focusable heading gives screen readers a starting point on
            // this screen.
            title.SetAccessibilityHeadingApi(true);

            title.Focusable = true;
        }

        /// <summary>
        /// Shows the phone confirmation field only while the typed phone differs from the first
        /// stored phone. If no phone is stored, this method leaves the confirmation visibility as
        /// the layout set it and only recomputes the button.
        /// </summary>
        private void PhoneTextValidation()
        {
            if (data.Phones.Any())
            {
                if (phoneText.Text != data.Phones.ToList().First())
                {
                    confirmPhoneView.Visibility = ViewStates.Visible;
                    // The warning appears only when both checkElectronicNotifications and
                    // checkNotices are activated. The flag check keeps a second change from
                    // toggling it off again.
                    if (checkElectronicNotifications.Activated && checkNotices.Activated)
                    {
                        if (warningViewShown == false)
                        {
                            AddWarningView();
                        }
                    }
                }
                else
                {
                    // Typing the stored value back makes confirmation unnecessary. If the warning
                    // is showing, AddWarningView toggles it off. This branch never reads
                    // checkElectronicNotifications, so it runs safely during the initial load.
                    confirmPhoneView.Visibility = ViewStates.Gone;

                    if (warningViewShown)
                    {
                        AddWarningView();
                    }
                }
            }
            CheckAcceptBtn();
        }

        /// <summary>
        /// Same flow as PhoneTextValidation, applied to the email and its confirmation field. Both
        /// methods share warningViewShown, so whichever handler runs last decides whether the
        /// warning is visible.
        /// </summary>
        private void EmailTextValidation()
        {
            if (data.Emails.Any())
            {
                if (emailText.Text != data.Emails.ToList().First())
                {
                    confirmEmailView.Visibility = ViewStates.Visible;
                    if (checkElectronicNotifications.Activated && checkNotices.Activated)
                    {
                        if (warningViewShown == false)
                        {
                            AddWarningView();
                        }                        
                    }
                }
                else
                {
                    confirmEmailView.Visibility = ViewStates.Gone;

                    if (warningViewShown)
                    {
                        AddWarningView();
                    }
                }
            }
            CheckAcceptBtn();
        }

        /// <summary>
        /// Sends the typed email and phone. The third argument is always true. The fourth and fifth
        /// arguments depend on which notification case SetData chose, with the checkbox supplying
        /// the value the user could change in that case.
        /// </summary>
        private void AcceptButtonClick()
        {
            // Electronic notifications are inactive and Type is not "2". The checkbox answers the
            // electronic option and the fifth argument is fixed to true.
            if (!checkElectronicNotifications.Activated && checkElectronicNotifications.Type != "2")
            {
                presenter.SendContactData(emailText.Text, phoneText.Text, true, electronicNotificationsCheckbox.Checked, true, fromMyData);
            }
            else if (!checkNotices.Activated)
            {
                // Electronic notifications are active or Type is "2", but notices are inactive.
                // The checkbox now answers the email notification option.
                presenter.SendContactData(emailText.Text, phoneText.Text, true, checkElectronicNotifications.Activated, electronicNotificationsCheckbox.Checked, fromMyData);
            }
            else
            {
                // Both are already activated and the section is hidden, so the stored states are
                // sent unchanged.
                presenter.SendContactData(emailText.Text, phoneText.Text, true, checkElectronicNotifications.Activated, checkNotices.Activated, fromMyData);
            }
        }

        /// <summary>
        /// Uses the same condition as AcceptButtonClick. In the electronic case the presenter gets
        /// the checkbox-click path with false; otherwise it gets the plain info request.
        /// </summary>
        private void electronicNotificationsInfoBtnClick()
        {
            if (!checkElectronicNotifications.Activated && checkElectronicNotifications.Type != "2")
            {
                presenter.ElectronicNotificationsCheckboxClicked(false);
            }
            else
            {
                presenter.ElectronicNotificationsInfoClicked();
            }
        }

        /// <summary>
        /// Only a check made while electronic notifications are inactive reaches the presenter.
        /// Unchecking, or any change once they are active, merely recomputes the accept button.
        /// </summary>
        private void electronicNotificationsCheckboxValidation()
        {
            if (!checkElectronicNotifications.Activated)
            {
                if (electronicNotificationsCheckbox.Checked)
                {
                    // On the my-data path the first check is the one SetData makes when firtsCheck
                    // is true. Consuming firstTime here keeps that automatic check from opening
                    // the presenter's confirmation flow.
                    if (fromMyData && firstTime)
                    {
                        firstTime = false;
                    }
                    else
                    {
                        presenter.ElectronicNotificationsCheckboxClicked(true);
                    }
                }
            }
            CheckAcceptBtn();
        }

        /// <summary>
        /// Outside the my-data path, the presenter receives whether Type equals "2" so it can
        /// choose how to close.
        /// </summary>
        private void CloseBtnClickValidation()
        {
            if (fromMyData)
            {
                presenter.GoBack();
            }
            else
            {
                presenter.CloseClicked(checkElectronicNotifications.Type == "2");
            }
        }

        /// <summary>
        /// Fills every label, hint and accessibility description from localization keys. SetData
        /// may overwrite the two notification texts afterwards for the email notification case.
        /// </summary>
        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();
            title.Text = "ContactData.Title.Text".GetLocalizedString();
            infoBtn.Text = "ContactData.Info.Text".GetLocalizedString();
            emailTitle.Text = "ContactData.Email.Title.Text".GetLocalizedString();
            emailText.Hint = "ContactData.Email.Hint.Text".GetLocalizedString();
            confirmEmailTitle.Text = "ContactData.ConfirmEmail.Title.Text".GetLocalizedString();
            confirmEmailText.Hint = "ContactData.ConfirmEmail.Hint.Text".GetLocalizedString();
            phoneTitle.Text = "ContactData.Phone.Title.Text".GetLocalizedString();
            phoneText.Hint = "ContactData.Phone.Hint.Text".GetLocalizedString();
            confirmPhoneTitle.Text = "ContactData.ConfirmPhone.Title.Text".GetLocalizedString();
            confirmPhoneText.Hint = "ContactData.ConfirmPhone.Hint.Text".GetLocalizedString();
            electronicNotificationsDescription.Text = "ContactData.ElectronicNotifications.Text".GetLocalizedString();
            electronicNotificationsAcceptText.Text = "ContactData.ElectronicNotifications.Accept.Text".GetLocalizedString();
            treatmentAcceptBtn.Text = "ContactData.Treatment.Accept.Title".GetLocalizedString();
            warningTitle.Text = "ContactData.WarningView.Title.Text".GetLocalizedString();
            warningText.Text = "ContactData.WarningView.Text".GetLocalizedString();
            acceptButton.Text = "ContactData.AcceptBtn.Text".GetLocalizedString();
            cancelButton.Text = "ContactData.CancelBtn.Text".GetLocalizedString();
            emailTitle.ContentDescription = "ContactData.Email.AccessibilityText".GetLocalizedString();
            emailText.ContentDescription = "ContactData.Email.AccessibilityText".GetLocalizedString();
            confirmEmailTitle.ContentDescription = "ContactData.ConfirmEmail.AccessibilityText".GetLocalizedString();
            confirmEmailText.ContentDescription = "ContactData.ConfirmEmail.AccessibilityText".GetLocalizedString();
            phoneTitle.ContentDescription = "ContactData.Phone.AccessibilityText".GetLocalizedString();
            phoneText.ContentDescription = "ContactData.Phone.AccessibilityText".GetLocalizedString();
            confirmPhoneTitle.ContentDescription = "ContactData.ConfirmPhone.AccessibilityText".GetLocalizedString();
            confirmPhoneText.ContentDescription = "ContactData.ConfirmPhone.AccessibilityText".GetLocalizedString();
            electronicNotificationsInfoBtn.ContentDescription = "ContactData.InfoNotices.AccessibilityText".GetLocalizedString();
            treatmentAcceptBtn.ContentDescription = "ContactData.Treatment.Accept.AccessibilityText".GetLocalizedString();
            infoBtn.ContentDescription = "ContactData.Info.AccessibilityText".GetLocalizedString();
            obligatoryTitle.Text = "ContactData.ObligatoryTitle.Text".GetLocalizedString();
            obligatoryText.Text = "ContactData.ObligatoryText.Text".GetLocalizedString();
        }

        /// <summary>
        /// Normalizes the stored lists and writes the first stored email and phone into the fields.
        /// Each write triggers its TextChanged validation.
        /// </summary>
        private void InitialConfiguration()
        {
            // Replacing null lists with empty ones lets every later Any() and First() check run
            // without null tests.
            if (data.Emails == null)
            {
                data.Emails = new List<string>();
            }

            if (data.Phones == null)
            {
                data.Phones = new List<string>();
            }

            // A stored value starts unchanged, so its confirmation field is hidden. Without a
            // stored value the confirmation visibility is left as the layout defines it.
            if (data.Emails.Any())
            {
                confirmEmailView.Visibility = ViewStates.Gone;
                emailText.Text = data.Emails.ToList().First();
            }

            if (data.Phones.Any())
            {
                confirmPhoneView.Visibility = ViewStates.Gone;
                phoneText.Text = data.Phones.ToList().First();
            }

            // The description text depends on whether anything is stored at all. For example, with
            // no emails and no phones the no-data text is chosen.
            if (!data.Emails.Any() && !data.Phones.Any())
            {
                description.Text = "ContactData.DescriptionNoData.Text".GetLocalizedString();
            }
            else
            {
                description.Text = "ContactData.Description.Text".GetLocalizedString();
            }

            closeBtn.ContentDescription = "ContactData.Close.AccessibilityText".GetLocalizedString();
        }

        /// <summary>
        /// Receives the two notification states, pre-checks the checkbox when requested, and picks
        /// one of three layouts for the notification section. It ends by recomputing the accept
        /// button.
        /// </summary>
        public void SetData(ContactDataCheckNotications electronicNotifications, ContactDataCheckNotications notices)
        {
            // These must be assigned before Checked is set below, because the CheckedChange
            // handler reads checkElectronicNotifications.
            checkElectronicNotifications = electronicNotifications;
            checkNotices = notices;

            // Setting Checked fires electronicNotificationsCheckboxValidation. On the my-data
            // path, firstTime absorbs that first call.
            if (firtsCheck)
            {
                electronicNotificationsCheckbox.Checked = true;
            }
            else
            {
                firstTime = false;
            }

            // The branch order matches AcceptButtonClick and electronicNotificationsInfoBtnClick.
            // Changing it here would change what the checkbox means when the data is sent.
            if (!checkElectronicNotifications.Activated && checkElectronicNotifications.Type != "2")
            {
                if (!firtsCheck)
                {
                    // Without a pre-check, the info button is hidden in the electronic case.
                    electronicNotificationsInfoBtn.Visibility = ViewStates.Gone;
                }
            }
            else if (!checkNotices.Activated)
            {
                // Notices inactive: the same checkbox row is reused for email notifications by
                // swapping its texts and icon.
                electronicNotificationsDescription.Text = "ContactData.EmailNotifications.Text".GetLocalizedString();
                electronicNotificationsAcceptText.Text = "ContactData.EmailNotifications.Accept.Text".GetLocalizedString();
                electronicNotificationsImage.SetImageResource(Resource.Drawable.contact_data_mail_icon);
            }
            else
            {
                // Both options are already active, so there is nothing to opt into and the whole
                // section is hidden.
                electronicNotificationsView.Visibility = ViewStates.Gone;
            }

            // The checkbox accessibility description depends only on whether electronic
            // notifications are already activated.
            if (checkElectronicNotifications.Activated)
            {
                electronicNotificationsCheckbox.ContentDescription = "ContactData.NoticesCheckbox.AccessibilityText".GetLocalizedString();
            }
            else
            {
                electronicNotificationsCheckbox.ContentDescription = "ContactData.NotificationsCheckbox.AccessibilityText".GetLocalizedString();
            }

            // The checkbox and the notification states may have changed the outcome, so the button
            // is recomputed.
            CheckAcceptBtn();
        }

        /// <summary>
        /// Toggles the warning visibility and the flag together. Calling it twice restores the
        /// previous state, so callers check warningViewShown before they call it.
        /// </summary>
        private void AddWarningView()
        {
            if (warningViewShown == false)
            {
                warningView.Visibility = ViewStates.Visible;
            }
            else
            {
                warningView.Visibility = ViewStates.Gone;
            }
            warningViewShown = !warningViewShown;
        }

        /// <summary>
        /// CheckInputs runs first because it restyles every field and decides validity. Only when
        /// it passes does the matching pairing check pick the button state, based on whether an
        /// email is stored.
        /// </summary>
        private void CheckAcceptBtn()
        {
            if (CheckInputs() == false)
            {
                acceptButton.Enabled = false;
            }
            else
            {
                // With a stored email, CheckEmails checks the email pair and then the phone pair.
                // Otherwise CheckPhones requires the two typed emails to match.
                if (data.Emails.Any())
                {
                    CheckEmails();

                }
                else
                {
                    CheckPhones();
                }
            }
        }

        /// <summary>
        /// Used when no email is stored, so both email fields must hold identical text. CheckInputs
        /// has already rejected an empty email in this case.
        /// </summary>
        private void CheckPhones()
        {
            if (emailText.Text == confirmEmailText.Text)
            {
                if (data.Phones.Any())
                {
                    // A changed phone needs a matching confirmation, while an unchanged phone
                    // passes. For example, with stored "600" and typed "601", the confirmation
                    // must also be "601".
                    if ((phoneText.Text != data.Phones.ToList().First()
                        && phoneText.Text == confirmPhoneText.Text) || (phoneText.Text == data.Phones.ToList().First()))
                    {
                        acceptButton.Enabled = true;
                    }
                    else
                    {
                        acceptButton.Enabled = false;
                    }
                }
                else if (!data.Phones.Any())
                {
                    // With no stored phone, the phone is required and must be confirmed with
                    // identical text.
                    if (phoneText.Text != string.Empty && phoneText.Text == confirmPhoneText.Text)
                    {
                        acceptButton.Enabled = true;
                    }
                    else
                    {
                        acceptButton.Enabled = false;
                    }
                }
                else
                {
                    acceptButton.Enabled = false;
                }
            }
            else
            {
                acceptButton.Enabled = false;
            }
        }

        /// <summary>
        /// Same phone rules as CheckPhones, but the email is compared with the first stored email.
        /// An unchanged email passes, and a changed one must equal its confirmation.
        /// </summary>
        private void CheckEmails()
        {
            if ((emailText.Text != data.Emails.ToList().First()
                        && emailText.Text == confirmEmailText.Text) || (emailText.Text == data.Emails.ToList().First()))
            {
                if (data.Phones.Any())
                {
                    if ((phoneText.Text != data.Phones.ToList().First()
                        && phoneText.Text == confirmPhoneText.Text) || (phoneText.Text == data.Phones.ToList().First()))
                    {
                        acceptButton.Enabled = true;
                    }
                    else
                    {
                        acceptButton.Enabled = false;
                    }
                }
                else if (!data.Phones.Any())
                {
                    if (phoneText.Text != string.Empty && phoneText.Text == confirmPhoneText.Text)
                    {
                        acceptButton.Enabled = true;
                    }
                    else
                    {
                        acceptButton.Enabled = false;
                    }
                }
                else
                {
                    acceptButton.Enabled = false;
                }
            }
            else
            {
                acceptButton.Enabled = false;
            }
        }

        /// <summary>
        /// Restyles both fields and reports whether they are acceptable. An unchanged stored value
        /// is valid without a format check. An empty field with nothing stored is invalid but shown
        /// without error styling. Anything else is format-checked.
        /// </summary>
        private Boolean CheckInputs()
        {
            bool correct = true;

            // An unchanged stored email only has its styling reset. The confirmation email styling
            // is left as it was.
            if (data.Emails.Any() && (emailText.Text == data.Emails.ToList().First()))
            {
                emailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                emailCorrectImage.Visibility = ViewStates.Gone;
            }
            else if (data.Emails.Any() == false && emailText.Text == string.Empty)
            {
                // An empty field is required when nothing is stored. It is styled neutral rather
                // than as an error, and the button stays disabled.
                emailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                emailCorrectImage.Visibility = ViewStates.Gone;
                confirmEmailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                confirmEmailCorrectImage.Visibility = ViewStates.Gone;
                correct = false;
            }
            else
            {
                // The email result is carried through correct so that the phone checks below
                // cannot turn an email failure back into success.
                correct = EmailValidation(correct);
            }

            // The phone uses the same three cases as the email, except that the unchanged case
            // also hides the phone error row.
            if (data.Phones.Any() && phoneText.Text == data.Phones.ToList().First())
            {
                phoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                phoneCorrectImage.Visibility = ViewStates.Gone;
                phoneError.Visibility = ViewStates.Gone;
            }
            else if (data.Phones.Any() == false && phoneText.Text == string.Empty)
            {
                phoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                phoneCorrectImage.Visibility = ViewStates.Gone;
                confirmPhoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                confirmPhoneCorrectImage.Visibility = ViewStates.Gone;
                correct = false;
            }
            else
            {
                // Returns false if the email already failed, because CheckPhoneValidation only
                // ever lowers correct.
                correct = CheckPhoneValidation(correct);
            }

            return correct;
        }

        /// <summary>
        /// Shows the status icon, format-checks the phone through presenter.CheckPhone, and sets
        /// the error styling and message. When the confirmation row is visible, its text must also
        /// pass CheckPhone and equal the phone exactly.
        /// </summary>
        private bool CheckPhoneValidation(bool correct)
        {
            phoneCorrectImage.Visibility = ViewStates.Visible;
            if (!this.presenter.CheckPhone(phoneText.Text))
            {
                correct = false;
                phoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape_error);
                phoneCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_error);
                phoneError.Visibility = ViewStates.Visible;
                // An empty input gets the required message and any other rejected input gets the
                // format message.
                phoneErrorText.Text = string.IsNullOrEmpty(phoneText.Text) ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString() : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
            }
            else
            {
                phoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                phoneCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_verify);
                phoneError.Visibility = ViewStates.Gone;
            }

            // The confirmation is checked only while its row is visible, which is while the phone
            // differs from the stored one.
            if (confirmPhoneView.Visibility == ViewStates.Visible)
            {
                confirmPhoneCorrectImage.Visibility = ViewStates.Visible;
                // A failure in either format or equality makes the whole input invalid.
                // GetPhoneConfirmationMessages then decides which message to show.
                if (!this.presenter.CheckPhone(confirmPhoneText.Text) || confirmPhoneText.Text != phoneText.Text)
                {
                    correct = false;
                    GetPhoneConfirmationMessages();
                }
                else
                {
                    confirmPhoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                    confirmPhoneCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_verify);
                    confirmPhoneError.Visibility = ViewStates.Gone;
                }
            }

            return correct;
        }

        /// <summary>
        /// Applies the error styling to the confirmation field and picks a message. A mismatch
        /// takes priority over a format or required message.
        /// </summary>
        private void GetPhoneConfirmationMessages()
        {
            confirmPhoneText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape_error);
            confirmPhoneCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_error);
            confirmPhoneError.Visibility = ViewStates.Visible;

            // When the texts are equal, the confirmation failed only because of format. The
            // message then follows whether the phone itself is empty.
            if (confirmPhoneText.Text != phoneText.Text)
            {
                confirmPhoneErrorText.Text = "MakeAppointment.StepDataForm.EqualError.Text".GetLocalizedString();
            }
            else
            {
                confirmPhoneErrorText.Text = string.IsNullOrEmpty(phoneText.Text) ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString() : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
            }
        }

        /// <summary>
        /// Email counterpart of CheckPhoneValidation, using presenter.CheckMail for both the email
        /// and its visible confirmation.
        /// </summary>
        private bool EmailValidation(bool correct)
        {
            emailCorrectImage.Visibility = ViewStates.Visible;
            if (!this.presenter.CheckMail(emailText.Text))
            {
                correct = false;
                emailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape_error);
                emailCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_error);
                emailError.Visibility = ViewStates.Visible;
                emailErrorText.Text = string.IsNullOrEmpty(emailText.Text) ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString() : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
            }
            else
            {
                emailCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_verify);
                emailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                emailError.Visibility = ViewStates.Gone;
            }

            // The confirmation email row is visible only while the typed email differs from the
            // first stored email.
            if (confirmEmailView.Visibility == ViewStates.Visible)
            {
                confirmEmailCorrectImage.Visibility = ViewStates.Visible;
                if (!this.presenter.CheckMail(confirmEmailText.Text) || confirmEmailText.Text != emailText.Text)
                {
                    correct = false;
                    GetEmailConfirmationErrorMessages();
                }
                else
                {
                    confirmEmailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape);
                    confirmEmailCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_verify);
                    confirmEmailError.Visibility = ViewStates.Gone;
                }
            }

            return correct;
        }

        /// <summary>
        /// Mismatch wins over format. Equal but rejected text reports required or format based on
        /// whether the email is empty.
        /// </summary>
        private void GetEmailConfirmationErrorMessages()
        {
            confirmEmailText.SetBackgroundResource(DRADETO.Droid.Resource.Drawable.cell_shape_error);
            confirmEmailCorrectImage.SetImageResource(DRADETO.Droid.Resource.Drawable.login_input_error);
            confirmEmailError.Visibility = ViewStates.Visible;

            if (confirmEmailText.Text != emailText.Text)
            {
                confirmEmailErrorText.Text = "MakeAppointment.StepDataForm.EqualError.Text".GetLocalizedString();
            }
            else
            {
                confirmEmailErrorText.Text = string.IsNullOrEmpty(emailText.Text) ? "MakeAppointment.StepDataForm.RequiredError.Text".GetLocalizedString() : "MakeAppointment.StepDataForm.FormatError.Text".GetLocalizedString();
            }
        }

        /// <summary>
        /// Builds a two-button dialog from text_dialog_fragment. The description and button titles
        /// are localization keys that are resolved here, while the title goes to BaseErrorDialog as
        /// given.
        /// </summary>
        public void ShowExitDialog(string title, string description, string continueBtnTitle, string cancelBtnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            var dialog = new BaseErrorDialog(type, title);
            var view = LayoutInflater.Inflate(Resource.Layout.text_dialog_fragment, null);

            var descriptionextView = view.FindViewById<TextView>(Resource.Id.textDialogText);
            var continueBtn = view.FindViewById<Button>(Resource.Id.textDialogContinueBtn);
            var cancelBtn = view.FindViewById<Button>(Resource.Id.textDialogCancelBtn);

            // The continue button runs the presenter's action before dismissing. The cancel button
            // only dismisses.
            continueBtn.Click += async (e, o) =>
            {
                btnAction.Invoke();
                dialog.Dismiss();
            };
            cancelBtn.Click += (e, o) =>
            {
                dialog.Dismiss();
            };

            descriptionextView.Text = description.GetLocalizedString();
            continueBtn.Text = continueBtnTitle.GetLocalizedString();
            cancelBtn.Text = cancelBtnTitle.GetLocalizedString();

            dialog.SetContent(view);

            // Every dialog of this fragment is shown under the same tag.
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_contact_data");
        }

        /// <summary>
        /// Shows the notification terms as HTML paragraphs. Continue keeps the checkbox as it is,
        /// and the cancel button unchecks it. When check is true, a callback that unchecks the
        /// checkbox is also handed to BaseErrorDialog.
        /// </summary>
        public void ShowElectronicNotificationsDialog(string title, string description, string continueBtnTitle, string cancelBtnTitle, DomainConstants.DialogType type, bool check)
        {
            Action cancelBtn = null;

            if (check)
            {
                cancelBtn = () =>
                {
                    electronicNotificationsCheckbox.Checked = false;
                };
            }

            var dialog = new BaseErrorDialog(type, title, cancelBtn);
            var view = LayoutInflater.Inflate(Resource.Layout.text_dialog_fragment, null);

            var descriptionextView = view.FindViewById<TextView>(Resource.Id.textDialogText);
            var descriptionHtml = view.FindViewById<LinearLayout>(Resource.Id.textDialogTextHtml);
            var continueBtn = view.FindViewById<Button>(Resource.Id.textDialogContinueBtn);
            var cancelButton = view.FindViewById<Button>(Resource.Id.textDialogCancelBtn);

            // Dismissing and then recomputing lets the accept button reflect the checkbox once the
            // dialog is gone.
            continueBtn.Click += (e, o) =>
            {
                dialog.Dismiss();
                CheckAcceptBtn();
            };
            // Unchecking fires CheckedChange. Because only checking reaches the presenter, this
            // leads only to a button recomputation.
            cancelButton.Click += (e, o) =>
            {
                electronicNotificationsCheckbox.Checked = false;
                dialog.Dismiss();
            };

            // The plain text view is hidden and the HTML container is cleared, so only paragraphs
            // built from the description appear.
            descriptionextView.Visibility = ViewStates.Gone;
            descriptionHtml.Visibility = ViewStates.Visible;
            descriptionHtml.RemoveAllViews();

            var doc = new HtmlDocument();
            doc.LoadHtml(description.GetLocalizedString());

            // Only p elements become text. SelectNodes returns null when none match, so a
            // description without paragraphs leaves the body empty.
            var textParagraphs = doc.DocumentNode.SelectNodes("//p");
            if (textParagraphs != null)
            {
                foreach (var paragraph in textParagraphs)
                {
                    TextView textView = new TextView(Context);
                    // Each paragraph's inner HTML is rendered by HtmlCompat. LinkMovementMethod
                    // makes its links tappable.
                    textView.TextFormatted = HtmlCompat.FromHtml(paragraph.InnerHtml, HtmlCompat.FromHtmlModeCompact);
                    textView.MovementMethod = LinkMovementMethod.Instance;

                    LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent
                    );

                    // The 16 dp side margin is converted to pixels for the current screen density.
                    int margin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16, Resources.DisplayMetrics);
                    layoutParams.SetMargins(margin, 0, margin, 0);
                    textView.LayoutParameters = layoutParams;
                    textView.SetTextColor(Color.ParseColor("#302c2c"));
                    textView.TextSize = 14f;
                    textView.SetTypeface(Typeface.Create("sans-serif", TypefaceStyle.Normal), TypefaceStyle.Normal);
                    // The first argument of SetLineSpacing is extra spacing added to each line.
                    // Here 2 dp converted to pixels is added, with a multiplier of 1.
                    float lineSpacingMultiplier = TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, Resources.DisplayMetrics);
                    textView.SetLineSpacing(lineSpacingMultiplier, 1f);

                    descriptionHtml.AddView(textView);
                }
            }

            continueBtn.Text = continueBtnTitle.GetLocalizedString();
            cancelButton.Text = cancelBtnTitle.GetLocalizedString();

            dialog.SetContent(view);

            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_contact_data");
        }

        /// <summary>
        /// Without a button title, shows a self-built INFORMATION dialog with linked text. With a
        /// title, it rewrites the links the same way and delegates to CreateAndShowSimpleDialog
        /// along with the actions and type.
        /// </summary>
        public void ShowInfoDialog(string title, string description, string btnTitle = null, Action btnAction = null, DomainConstants.DialogType type = DomainConstants.DialogType.Info, Action btnCloseAction = null, Action<string> urlAction = null)
        {
            if (btnTitle == null)
            {
                var dialog = new BaseErrorDialog(DomainConstants.DialogType.Info, title);
                var view = LayoutInflater.Inflate(Resource.Layout.url_dialog_fragment, null);

                var descriptionextView = view.FindViewById<TextView>(Resource.Id.urlDialogText);

                string[] parts = description.GetLocalizedString().Split("http");
                string descriptionLocalized = parts[0];
                for (int i = 1; i < parts.Length; i++)
                {
                    descriptionLocalized += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + parts[i];
                }						

                // The rewritten text is rendered as HTML, and LinkMovementMethod lets its anchors
                // respond to taps.
                descriptionextView.TextFormatted = HtmlCompat.FromHtml(descriptionLocalized, HtmlCompat.FromHtmlModeCompact);
                descriptionextView.MovementMethod = LinkMovementMethod.Instance;

                dialog.SetContent(view);

                var transaction = FragmentManager.BeginTransaction();
                dialog.Show(transaction, "dialog_contact_data");
            }
            else
            {
                string[] partsw = description.GetLocalizedString().Split("http");
                string descriptionLocalizedw = partsw[0];
                for (int i = 1; i < partsw.Length; i++)
                {
                    descriptionLocalizedw += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + partsw[i];
                }
                // The same rewrite is applied before delegating, so both branches produce links
                // with the scheme.
                this.CreateAndShowSimpleDialog(title, descriptionLocalizedw, btnTitle, btnAction, type, btnCloseAction);
            }
        }

        /// <summary>
        /// Shows a single-button information dialog whose body is one styled TextView per p element
        /// of the localized description. Each paragraph gets the same "http" rewrite as
        /// ShowInfoDialog.
        /// </summary>
        public void ShowInfoParagraphDialog(string title, string description, string btnTitle, Action<string> urlAction = null)
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.Info, title);
            var view = LayoutInflater.Inflate(Resource.Layout.text_dialog_fragment, null);

            var titleextView = view.FindViewById<TextView>(Resource.Id.textDialogText);
            var descriptionHtml = view.FindViewById<LinearLayout>(Resource.Id.textDialogTextHtml);
            var continueBtn = view.FindViewById<Button>(Resource.Id.textDialogContinueBtn);
            var cancelBtn = view.FindViewById<Button>(Resource.Id.textDialogCancelBtn);

            // The cancel button and the plain text view are hidden, leaving only the HTML
            // paragraphs and one button that dismisses.
            cancelBtn.Visibility = ViewStates.Gone;
            titleextView.Visibility = ViewStates.Gone;
            descriptionHtml.Visibility = ViewStates.Visible;

            continueBtn.Text = btnTitle.GetLocalizedString();

            continueBtn.Click += (e, o) =>
            {
                dialog.Dismiss();
            };

            descriptionHtml.RemoveAllViews();

            var doc = new HtmlDocument();
            doc.LoadHtml(description.GetLocalizedString());

            var textParagraphs = doc.DocumentNode.SelectNodes("//p");
            if (textParagraphs != null)
            {
                foreach (var paragraph in textParagraphs)
                {
                    TextView textView = new TextView(Context);

                    // The rewrite runs per paragraph on its inner HTML. A link split across
                    // paragraphs is therefore not possible, since each p is processed on its own.
                    string[] partsw = paragraph.InnerHtml.Split("http");
                    string descriptionLocalizedw = partsw[0];
                    for (int i = 1; i < partsw.Length; i++)
                    {
                        descriptionLocalizedw += DomainConstants.WEBVIEW_SCHEME_EXTERNAL_URL + "http" + partsw[i];
                    }
                    textView.TextFormatted = HtmlCompat.FromHtml(descriptionLocalizedw, HtmlCompat.FromHtmlModeCompact);
                    textView.MovementMethod = LinkMovementMethod.Instance;

                    LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent
                    );

                    // Convertir margen a píxeles
                    int margin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 16, Resources.DisplayMetrics);
                    layoutParams.SetMargins(margin, 0, margin, 0);
                    textView.LayoutParameters = layoutParams;
                    textView.SetTextColor(Color.ParseColor("#302c2c"));
                    textView.TextSize = 14f;
                    textView.SetTypeface(Typeface.Create("sans-serif", TypefaceStyle.Normal), TypefaceStyle.Normal);
                    float lineSpacingMultiplier = TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, Resources.DisplayMetrics);
                    textView.SetLineSpacing(lineSpacingMultiplier, 1f);

                    descriptionHtml.AddView(textView);
                }
            }

            // The content view is attached before Show, so the dialog already holds the built
            // paragraphs when the transaction commits.
            dialog.SetContent(view);

            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_contact_data");
        }
    }
}
