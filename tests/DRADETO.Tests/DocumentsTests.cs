/*
 * Saves a notice PDF from the viewer under a typed name, then finds it in the documents screen by
 * name prefix and content, opens it and deletes it. A blank name is saved under a generated name
 * starting with "DRADETO_", as the second case expects.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.Documents;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Documents;
using DRADETO.Presentation.UI.Features.PDF;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class DocumentsTests
{
    [Theory]
    [InlineData("Notificacio", "Notificacio.pdf")]
    [InlineData(" ", "DRADETO_")]
    public async Task Document_saved_from_the_pdf_viewer_is_listed_opened_and_deleted(string name, string saved)
    {
        Screens.SignIn("00000000T");
        var data = (await Locator.Current.GetService<GetProofUseCase>().Execute("DOC-LX7001001-NOT")).Data.Base64File;
        var (pdf, pdfView, _) = Screens.Open<PDFPresenter, PDFUI, IPDFNavigator>();
        pdf.OnCreate();
        Assert.Equal(true, pdfView.WaitFor("SetHeader")[0]);
        pdf.SaveDocument(name, data);
        Assert.Equal(DomainConstants.DialogType.Success, pdfView.WaitFor("ShowDialog")[4]);

        var (documents, view, nav) = Screens.Open<DocumentsPresenter, DocumentsUI, IDocumentsNavigator>();
        view.Accept = true;
        documents.OnCreate();
        // Matching on both the name prefix and the exact base64 content picks out this test's file
        // even if other saved documents share the prefix.
        bool Mine(Document d) => d.Name.StartsWith(saved) && d.Serialized == data;
        // Waits for the latest SetDocuments call whose list holds the saved file, since the list
        // may be set more than once while loading.
        var listed = (IEnumerable<Document>)view.Last("SetDocuments", a => ((IEnumerable<Document>)a[0]).Any(Mine))[0];
        var document = listed.Single(Mine);
        Assert.Equal("00000000T", document.Nif);
        documents.OpenViewDocument(document);
        Assert.Equal(new object[] { data, true }, nav.WaitFor("LoadPDF"));

        view.Calls.Clear();
        documents.DeleteDocument(document);
        // After deletion, any SetDocuments call counts if its argument is not a document list or
        // lacks the file. This covers an empty state as well as a shorter list.
        view.Last("SetDocuments", a => a[0] is not IEnumerable<Document> list || !list.Any(Mine));
    }
}
