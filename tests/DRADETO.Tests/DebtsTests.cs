/*
 * Walks the debt screens of a signed-in taxpayer against the test back end. The list separates
 * pending and paid debts. A pending debt's detail loads its documents and downloads both a payment
 * letter and a notice as PDFs, whose text is checked. The pay button opens the receipt for a paid
 * debt. For a payment letter found by receipt reference, it goes to the payment mode and leaves
 * the amount and reference in the session. An unknown debt or an expired token ends in the error
 * dialog without any documents.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.DebtsList;
using DRADETO.Presentation.UI.Features.PayDebtDetail;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class DebtsTests
{
    [Fact]
    public void Debts_lists_pending_and_paid_debts_and_a_debts_detail_gives_its_documents_and_payment_letter()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (list, listView, listNavigator) = Screens.Open<DebtsListPresenter, DebtsListUI, IDebtsListNavigator>();
        list.OnCreate();
        var lists = listView.WaitFor(nameof(DebtsListUI.SetDebts));
        list.UnsubscribeFromEvents();
        // SetDebts is recorded with the pending list at index 0, its count at 1, the paid list at
        // 2 and its count at 3; the (2, 1) assertion below reads indexes 1 and 3.
        var pending = ((IEnumerable<DebtInfo>)lists[0]).ToList();
        var paid = ((IEnumerable<DebtInfo>)lists[2]).ToList();
        list.DebtClicked(pending[0]);
        var debt = (DebtInfo)listNavigator.WaitFor(nameof(IDebtsListNavigator.ShowDebtDetail))[0];

        var (detail, view, navigator) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        // A debt detail takes its data from the DebtInfo and gets null as the first argument. The
        // payment-letter type reads the first argument instead, as in the next test.
        detail.SetData(null, debt, PayDebtDetailPresenter.DetailType.DebtDetail);
        detail.OnCreate();
        var document = Assert.Single((IEnumerable<DebtDocument>)view.WaitFor(nameof(PayDebtDetailUI.SetDocuments))[0]);
        detail.DownloadDebtPayDocumentClicked();
        var letter = Screens.PdfText(navigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);
        // Clearing the recorded calls makes the next wait for OpenReceipt return the notice rather
        // than the letter captured just before.
        navigator.Calls.Clear();
        // The returned task is discarded; the test waits on the navigator's OpenReceipt call
        // instead.
        _ = detail.DownloadDebtDocument(document);
        var notice = Screens.PdfText(navigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);

        // Pending amounts are summed by the server from each debt's parts.
        Assert.Equal((2, 1), ((int)lists[1], (int)lists[3]));
        Assert.Equal(new[] { ("LX-7001001", 439.25), ("LX-7001002", 90.72) }, pending.Select(d => (d.IdLiex, d.ImportPendent)));
        Assert.Equal(("LX-7000950", 1312.5, 0.0), (paid[0].IdLiex, paid[0].ImportIngressat, paid[0].ImportPendent));
        Assert.Equal("DOC-LX7001001-NOT", document.IdPadoct);
        Assert.Contains("Import a pagar: 439.25 EUR", letter);
        Assert.Contains("600-2026-004512", notice);
    }

    [Fact]
    public void Pay_button_opens_a_paid_debts_receipt_and_takes_a_payment_letter_to_the_payment_mode()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (paid, _, receiptNavigator) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        // A debt in state PAGAT that has a receipt id. With this debt, PayClicked opens that
        // receipt instead of starting a payment.
        paid.SetData(null, new DebtInfo { IdLiex = "LX-7000950", EstatDeute = "PAGAT", IdInternJustificant = "DOC-LX7000950-REB" }, PayDebtDetailPresenter.DetailType.DebtDetail);
        paid.PayClicked();
        var receipt = Screens.PdfText(receiptNavigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);

        // Searches by receipt reference for the given NIF with an amount of 145.20; the two middle
        // arguments are not used for this search.
        var found = Locator.Current.GetService<GetPaymentLetterUseCase>().Execute("00000000T", "6000123456789", null, null, 145.20, SearchBy.RECEIPT).Result;
        var (letter, _, letterNavigator) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        letter.SetData(found.Data, null, PayDebtDetailPresenter.DetailType.PaymentLetter);
        letter.PayClicked();
        letterNavigator.WaitFor(nameof(IPayDebtDetailNavigator.GoPayMode));

        Assert.Contains("Import pagat: 1312.50 EUR", receipt);
        var session = Locator.Current.GetService<AppSession>();
        Assert.Equal(("Autoliquidaci\u00f3 model 600", 145.20), (found.Data.ConcepteTributari, session.PayAmount));
        // The reference the letter was found with is carried into the session's payment procedure.
        Assert.Equal("6000123456789", session.PaymentProcedureInfo.RefPago);
    }

    [Theory]
    [InlineData("LX-0000000", null, "ERROR.API.NotFound.Description")]
    [InlineData("LX-7001001", "expired", "ERROR.API.Unauthorized.Description")]
    public void Documents_of_a_debt_not_reachable_show_the_errors_dialog(string idLiex, string token, string message)
    {
        Started.App();
        Screens.SignIn("00000000T");
        // The token is overwritten after signing in, so only this request meets an unauthorized
        // answer.
        if (token != null)
            Locator.Current.GetService<AppSession>().AccesToken = token;
        var (detail, view, _) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        // No OnCreate is called: the dialog is awaited straight after SetData, so a debt detail
        // starts loading its documents from SetData.
        detail.SetData(null, new DebtInfo { IdLiex = idLiex, EstatDeute = "NO_PAGAT" }, PayDebtDetailPresenter.DetailType.DebtDetail);

        var dialog = view.WaitFor(nameof(PayDebtDetailUI.ShowDialog));
        Assert.Equal(("ERROR.GENERIC.ERROR.Title", message), ((string)dialog[0], (string)dialog[1]));
        // The failure must stop the flow before any document list reaches the view.
        Assert.False(view.Called(nameof(PayDebtDetailUI.SetDocuments)));
    }
}
