/*
 * Lists the saved documents for the session user's NifPresentador, opens them as PDFs and deletes
 * them after confirmation. Both use cases run synchronously, and their results are applied through
 * MainThread.BeginInvokeOnMainThread. After a deletion the list is reloaded with deleted set. An
 * empty result then clears the list instead of showing the no-documents warning.
 */
namespace DRADETO.Presentation.UI.Features.Documents
{
    using DRADETO.Domain;
    using static DRADETO.Domain.DomainConstants;
    using DRADETO.Domain.Localization;
    using DRADETO.Domain.Model;
    using DRADETO.Domain.Model.Documents;
    using DRADETO.Domain.Services;
    using DRADETO.Domain.UseCase;
    using DRADETO.Presentation.Navigation;
    using global::Presentation.UI.Base;
    using Microsoft.Maui.ApplicationModel;
    using ServiceLocator;

    public class DocumentsPresenter : BasePresenter<DocumentsUI, IDocumentsNavigator>
    {
        private readonly GetDocumentsUseCase getDocumentsUseCase;
        private readonly DeleteDocumentUseCase deleteDocumentUseCase;

        /// <summary>
        /// Read once at construction; appSession.User must be set before OnCreate, which loads
        /// documents by its NifPresentador.
        /// </summary>
        private AppSession appSession;

        public DocumentsPresenter()
        {
            appSession = Locator.Current.GetService<AppSession>();
            getDocumentsUseCase = Locator.Current.GetService<GetDocumentsUseCase>();
            deleteDocumentUseCase = Locator.Current.GetService<DeleteDocumentUseCase>();
        }

        public override void OnCreate()
        {
            base.OnCreate();
            SetUpView();
        }

        public void DeleteDocument(Document document)
        {
            View.ShowDeleteDialog(LocalizationExtension.GetLocalizedString("MyDocuments.DeleteDocumentDialog.Confirm.Title"), LocalizationExtension.GetLocalizedString("MyDocuments.DeleteDocumentDialog.Confirm.Text"), LocalizationExtension.GetLocalizedString("MyDocuments.DeleteDocumentDialog.Accept.Button"), LocalizationExtension.GetLocalizedString("MyDocuments.DeleteDocumentDialog.Cancel.Button"), () =>
            {
                View.ShowLoading();
                // A positive ErrorCode on the delete result chooses the failure dialog below.
                var savedDocumentResult = deleteDocumentUseCase.Execute(document);
                View.HideLoading();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (savedDocumentResult.ErrorCode > 0)
                    {
                        View.ShowDialog(LocalizationExtension.GetLocalizedString("MyDocuments.DeleteKODocumentDialog.Title"), LocalizationExtension.GetLocalizedString("MyDocuments.DeleteKODocumentDialog.Description"), LocalizationExtension.GetLocalizedString("Dialog.OkButton.Text"), null);
                    }
                    else
                    {
                        View.ShowDialog(LocalizationExtension.GetLocalizedString("MyDocuments.DeleteOKDocumentDialog.Title"), LocalizationExtension.GetLocalizedString("MyDocuments.DeleteOKDocumentDialog.Description"), LocalizationExtension.GetLocalizedString("Dialog.OkButton.Text"), null, DialogType.Success);
                    }
                });
                // Reloads with deleted set, so removing the last document clears the list without
                // the empty-state warning.
                SetUpView(true);
            }, DialogType.Warning);
        }

        public void OpenViewDocument(Document document)
        {
            // The document's Serialized content is handed to the PDF viewer.
            navigator.LoadPDF(document.Serialized, true);
        }

        private void SetUpView(bool deleted = false)
        {
            View.ShowLoading();
            var documentsResponse = getDocumentsUseCase.Execute(appSession.User.NifPresentador);
            View.HideLoading();
            MainThread.BeginInvokeOnMainThread(() =>
            {
                if (documentsResponse.ErrorCode > 0)
                {
                    View.ShowDialog(documentsResponse.TitleMessage, documentsResponse.Message, "Dialog.OkButton.Text", null);
                    return;
                }
                // Null Data and an empty sequence are both treated as "no documents".
                if (documentsResponse.Data != null && documentsResponse.Data.ToList<Document>().Count > 0)
                {
                    View.SetDocuments(documentsResponse.Data);
                }
                else if (!deleted)
                {
                    // On a normal load, an empty result shows a warning dialog and the view's list
                    // is left as it is.
                    View.ShowDialog("MyDocuments.NoDocumentsAvailables.Title", "MyDocuments.NoDocumentsAvailables.Description", "MyDocuments.NoDocumentsAvailables.ButtonTitle", null, DialogType.Warning);
                }
                else
                {
                    // After a deletion the empty or null data is passed through, so the view can
                    // drop the removed item.
                    View.SetDocuments(documentsResponse.Data);
                }
            });
        }

        public void BackClicked()
        {
            navigator.Close();
        }
    }
}
