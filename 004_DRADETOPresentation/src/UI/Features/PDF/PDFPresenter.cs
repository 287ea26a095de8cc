/*
 * Saves a PDF produced by the view as a document record for the logged user and reports the
 * outcome in a dialog. The constructor takes the session and the save use case from the service
 * locator, and OnCreate then sets the header according to the login type. SaveDocument builds the
 * record from the session user's NIF, the current date and the given name. PDFClosed broadcasts a
 * closing message through the messenger for any subscribers.
 */
using DRADETO.Domain;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using Messenger;
using Presentation.UI.Base;
using ServiceLocator;
using System;

namespace DRADETO.Presentation.UI.Features.PDF
{
    public class PDFPresenter : BasePresenter<PDFUI, IPDFNavigator>
    {
        private readonly SaveDocumentUseCase saveDocumentUseCase;
        private AppSession appSession;

        public PDFPresenter()
        {
            appSession = Locator.Current.GetService<AppSession>();
            saveDocumentUseCase = Locator.Current.GetService<SaveDocumentUseCase>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            SetUpView();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        private void SetUpView()
        {
            // Only LoginType.Logged counts as registered; every other login type gets the
            // non-registered header.
            var isRegister = appSession.LoginType == LoginType.Logged;
            View.SetHeader(isRegister);
        }

        public void SaveDocument(string docName, string data)
        {
            View.ShowLoading();
            if (string.IsNullOrWhiteSpace(docName))
            {
                // A blank or whitespace name becomes "DRADETO_" plus the current tick count, so
                // repeated unnamed saves get distinct names. ".pdf" is appended below in either
                // case, so "Informe" becomes "Informe.pdf".
                docName = "DRADETO_" + DateTime.Now.Ticks.ToString();
            }
            // Execute returns its result directly, so the loading indicator stays up until the
            // save finishes. appSession.User must be set, because its NifPresentador is read here.
            // The date is formatted as day/month/year from the local clock.
            var savedDocumentResult = saveDocumentUseCase.Execute(new Document
            {
                Nif = appSession.User.NifPresentador,
                Date = DateTime.Now.ToString("dd/MM/yyyy"),
                Name = docName + ".pdf",
                Serialized = data
            });
            View.HideLoading();
            // The dialog is posted to the main thread. Only a positive ErrorCode counts as
            // failure; zero or a negative value shows the success dialog.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
           {
               if (savedDocumentResult.ErrorCode > 0)
               {
                   View.ShowDialog(
                               Domain.Localization.LocalizationExtension.GetLocalizedString("MyDocuments.SaveKODocumentDialog.Title"),
                               Domain.Localization.LocalizationExtension.GetLocalizedString("MyDocuments.SaveKODocumentDialog.Description"),
                               Domain.Localization.LocalizationExtension.GetLocalizedString("Dialog.OkButton.Text"),
                               null,
                               DomainConstants.DialogType.Error);
               }
               else
               {
                   View.ShowDialog(
                              Domain.Localization.LocalizationExtension.GetLocalizedString("MyDocuments.SaveOKDocumentDialog.Title"),
                              Domain.Localization.LocalizationExtension.GetLocalizedString("MyDocuments.SaveOKDocumentDialog.Description"),
                              "Dialog.OkButton.Text",
                              null,
                              DomainConstants.DialogType.Success);
               }
           });
        }

        public void PDFClosed()
        {
            ServiceLocator.Locator.Current.GetService<IMessenger>().Publish(new PDFClosedMessage(this));
        }
    }
}
