/*
 * Shows the result of an edit-data operation: a heading, a message picked by the unsubscribe and
 * dataModified flags, the CSV code from ProcessedInformation, and buttons to send it, download a
 * payment proof or close. The data arrives through NewInstance before the view exists and lives in
 * plain fields that the view-setup and translation overrides read. The buttons only forward to the
 * presenter, which calls back through the EditDataConfirmationUI members GetDocumentId, ShowDialog
 * and ShowSendEmailDialog.
 */
using Android.OS;
using Android.Views;
using DRADETO.Presentation.UI.Features.EditDataConfirmation;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Android.Widget;
using DRADETO.Droid.Utils;
using DRADETO.Domain;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Controls;
using DRADETO.Domain.Model.EditData;
using Presentation.UI.Base;

namespace DRADETO.Droid.UI.Features.EditDataConfirmation
{

    public class EditDataConfirmationFragment : DRADETOBaseFragment<EditDataConfirmationPresenter>, EditDataConfirmationUI
    {
        TextView title;
        TextView addressModifiedText;
        ImageButton closeButton;
        TextView csvTitle;
        TextView csvText;
        Button sendButton;
        Button downloadButton;


        /// <summary>
        /// Set once by NewInstance; AssingViews dereferences it for Csv, so the fragment must be
        /// created through NewInstance with non-null data.
        /// </summary>
        ProcessedInformation data;
        bool unsubscribe;
        bool dataModified;
        bool fromMyData;
         
        /// <summary>
        /// Factory that stores the arguments on the new instance before it is attached; callers use
        /// it instead of the constructor.
        /// </summary>
        public static EditDataConfirmationFragment NewInstance(ProcessedInformation data, bool unsubscribe, bool dataModified, bool fromMyData)
        {
            var instance = new EditDataConfirmationFragment();
            instance.SetData(data, unsubscribe, dataModified, fromMyData);
            return instance;
        }

        private void SetData(ProcessedInformation data, bool unsubscribe, bool dataModified, bool fromMyData)
        {
            this.data = data;
            this.unsubscribe = unsubscribe;
            this.dataModified = dataModified;
            this.fromMyData = fromMyData;
        }

        protected override void AssingPresenterView()
        {
            // Registers this fragment as the presenter's view so the presenter can call the UI
            // methods below.
            presenter.View = this;
        }


        protected override int GetFragmentLayout()
        {
            return Resource.Layout.layout_edit_data_confirmation;
        }

        protected override void AssingViews(View view)
        {
            title = view.FindViewById<TextView>(Resource.Id.tv_header_title);
            addressModifiedText = view.FindViewById<TextView>(Resource.Id.tv_modified_address);
            closeButton = view.FindViewById<ImageButton>(Resource.Id.btn_close_header);
            csvTitle = view.FindViewById<TextView>(Resource.Id.tv_code_title);
            csvText = view.FindViewById<TextView>(Resource.Id.tv_csv_code);
            sendButton = view.FindViewById<Button>(Resource.Id.btn_sent_message);
            downloadButton = view.FindViewById<Button>(Resource.Id.btn_payment_proof);
            

            // The buttons only delegate: send asks the presenter for the email dialog, download
            // asks for the payment proof, and close navigates back.
            sendButton.Click += (o, e) => {
                presenter.ShowEmailDialog();
            };

            downloadButton.Click += (o, e) =>
            {
                presenter.GetPaymentProof();
            };

            closeButton.Click += (o, e) => {
                presenter.GoBack();
            };


            // Marks the title as an accessibility heading and makes it focusable so screen readers
            // can land on it.
            title.SetAccessibilityHeadingApi(true);
            title.Focusable = true;

            csvText.Text = data.Csv;
            closeButton.ContentDescription = "EditDataConfirmation.Close.AccessibilityText".GetLocalizedString();

            // The send button is made visible only when the screen was opened with fromMyData;
            // otherwise it keeps the visibility given by the layout.
            if (fromMyData)
            {
                sendButton.Visibility = ViewStates.Visible;
            }
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            title.Text = "EditData.Title".GetLocalizedString();

            // unsubscribe takes precedence over dataModified: with both true the unsubscribe title
            // is shown, and with both false the address-modified title is used.
            if (unsubscribe)
            {
                addressModifiedText.Text = "EditDataConfirmation.Unsubscribe.Title".GetLocalizedString();
            }
            else if (dataModified)
            {
                addressModifiedText.Text = "EditDataConfirmation.DataModified.Title".GetLocalizedString();
            }
            else
            {
                addressModifiedText.Text = "EditDataConfirmation.AddressModified.Title".GetLocalizedString();
            }

                
            csvTitle.Text = "EditDataConfirmation.Code.Text".GetLocalizedString();
            sendButton.Text = "EditDataConfirmation.SendButton.Text".GetLocalizedString(); 
            sendButton.ContentDescription = "EditDataConfirmation.SendButton.AccesibilityText".GetLocalizedString(); 
            downloadButton.Text = "EditDataConfirmation.PaymentReceipt.Text".GetLocalizedString();
         }



        /// <summary>
        /// Supplies the IdDoc of the processed information to callers of this UI contract.
        /// </summary>
        public string GetDocumentId()
        {
            return data.IdDoc;
        }

        public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
            this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type, null);
        }

        /// <summary>
        /// Builds a send-email dialog prefilled with the given address, which the user may edit
        /// before sending.
        /// </summary>
        public void ShowSendEmailDialog(string email)
        {
            var dialog = new BaseErrorDialog(DomainConstants.DialogType.EMAIL, "EditDataConfirmation.SendEmail.Title.Text");
            var view = LayoutInflater.Inflate(Resource.Layout.dialog_send_email, null);
            var button = view.FindViewById<Button>(Resource.Id.btn_dialog_continue);
            var cancelButton = view.FindViewById<Button>(Resource.Id.btn_dialog_cancel);
            var emailTitle = view.FindViewById<TextView>(Resource.Id.tv_new_email_dialog_title);
            var textEmail = view.FindViewById<EditText>(Resource.Id.et_header_number);

            textEmail.Text = email;
            textEmail.ContentDescription = "EditDataConfirmation.SendEmail.Email.AccessibilityText".GetLocalizedString(); 
            textEmail.Hint = "Email.Hint.Text".GetLocalizedString();
            // Hides the shared layout's subtitle view, which this dialog does not use.
            view.FindViewById<TextView>(Resource.Id.tv_subtitle).Visibility = ViewStates.Gone;
            button.Click += (e, o) =>
            {
                // Reads the EditText at click time, so the edited address is sent together with a
                // one-item list holding the CSV code; the dialog is dismissed after the presenter
                // call returns.
                presenter.SendEmail(textEmail.Text, new List<string> { data.Csv});
                dialog.Dismiss();
            };

            cancelButton.Click += (e, o) =>
            {
                dialog.Dismiss();
            };

            emailTitle.Text = "EditDataConfirmation.SendEmail.Email.Text".GetLocalizedString();
            button.Text = "EditDataConfirmation.SendEmail.SendBtn.Text".GetLocalizedString();
            cancelButton.Text = "EditDataConfirmation.SendEmail.CancelBtn.Text".GetLocalizedString();


            dialog.SetContent(view);
            // Shows the dialog in a new FragmentManager transaction under the tag
            // dialog_send_email.
            var transaction = FragmentManager.BeginTransaction();
            dialog.Show(transaction, "dialog_send_email");
        }
    }
}
