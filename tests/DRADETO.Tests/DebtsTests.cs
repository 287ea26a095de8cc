using System.Text;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Debts;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.DebtsList;
using DRADETO.Presentation.UI.Features.PayDebtDetail;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class DebtsTests
{
    private static string Pdf(object base64) => Encoding.Latin1.GetString(Convert.FromBase64String((string)base64));

    [Fact]
    public void Debts_lists_pending_and_paid_debts_and_a_debts_detail_gives_its_documents_and_payment_letter()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (list, listView, listNavigator) = Screens.Open<DebtsListPresenter, DebtsListUI, IDebtsListNavigator>();
        list.OnCreate();
        var lists = listView.WaitFor(nameof(DebtsListUI.SetDebts));
        list.UnsubscribeFromEvents();
        var pending = ((IEnumerable<DebtInfo>)lists[0]).ToList();
        var paid = ((IEnumerable<DebtInfo>)lists[2]).ToList();
        list.DebtClicked(pending[0]);
        var debt = (DebtInfo)listNavigator.WaitFor(nameof(IDebtsListNavigator.ShowDebtDetail))[0];

        var (detail, view, navigator) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        detail.SetData(null, debt, PayDebtDetailPresenter.DetailType.DebtDetail);
        detail.OnCreate();
        var document = Assert.Single((IEnumerable<DebtDocument>)view.WaitFor(nameof(PayDebtDetailUI.SetDocuments))[0]);
        detail.DownloadDebtPayDocumentClicked();
        var letter = Pdf(navigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);
        navigator.Calls.Clear();
        _ = detail.DownloadDebtDocument(document);
        var notice = Pdf(navigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);

        // Marta's pending debts with the amounts the server sums from their parts; her paid one apart.
        Assert.Equal((2, 1), ((int)lists[1], (int)lists[3]));
        Assert.Equal(new[] { ("LX-7001001", 439.25), ("LX-7001002", 90.72) }, pending.Select(d => (d.IdLiex, d.ImportPendent)));
        Assert.Equal(("LX-7000950", 1312.5, 0.0), (paid[0].IdLiex, paid[0].ImportIngressat, paid[0].ImportPendent));
        Assert.Equal("DOC-LX7001001-NOT", document.IdPadoct);
        Assert.Contains("Carta de pagament", letter);
        Assert.Contains("Import a pagar: 439.25 EUR", letter);
        Assert.Contains("600-2026-004512", notice);
    }

    [Fact]
    public void A_paid_debts_pay_button_opens_its_receipt()
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (list, listView, _) = Screens.Open<DebtsListPresenter, DebtsListUI, IDebtsListNavigator>();
        list.OnCreate();
        list.UnsubscribeFromEvents();
        var paid = ((IEnumerable<DebtInfo>)listView.WaitFor(nameof(DebtsListUI.SetDebts))[2]).First(d => d.IdLiex == "LX-7000950");

        var (detail, _, navigator) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        detail.SetData(null, paid, PayDebtDetailPresenter.DetailType.DebtDetail);
        detail.PayClicked();

        var receipt = Pdf(navigator.WaitFor(nameof(IPayDebtDetailNavigator.OpenReceipt))[0]);
        Assert.Contains("Justificant de pagament", receipt);
        Assert.Contains("Import pagat: 1312.50 EUR", receipt);
        Assert.False(navigator.Called(nameof(IPayDebtDetailNavigator.GoPayMode)));
    }

    [Theory]
    [InlineData("LX-0000000")]
    [InlineData("LX-7002001")] // Jordi's debt, not the signed-in taxpayer's
    public void Documents_of_a_debt_not_the_taxpayers_show_the_not_found_dialog(string idLiex)
    {
        Started.App();
        Screens.SignIn("00000000T");
        var (detail, view, _) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        detail.SetData(null, new DebtInfo { IdLiex = idLiex, EstatDeute = "NO_PAGAT" }, PayDebtDetailPresenter.DetailType.DebtDetail);

        var dialog = view.WaitFor(nameof(PayDebtDetailUI.ShowDialog));
        Assert.Equal(("ERROR.GENERIC.ERROR.Title", "ERROR.API.NotFound.Description"), ((string)dialog[0], (string)dialog[1]));
        Assert.False(view.Called(nameof(PayDebtDetailUI.SetDocuments)));
    }

    [Fact]
    public void Debts_list_with_an_expired_session_shows_the_unauthorized_dialog()
    {
        Started.App();
        Screens.SignIn("00000000T");
        Locator.Current.GetService<AppSession>().AccesToken = "expired";
        var (list, view, _) = Screens.Open<DebtsListPresenter, DebtsListUI, IDebtsListNavigator>();
        list.OnCreate();
        list.UnsubscribeFromEvents();

        var dialog = view.WaitFor(nameof(DebtsListUI.ShowDialog));
        Assert.Equal(("ERROR.GENERIC.ERROR.Title", "ERROR.API.Unauthorized.Description"), ((string)dialog[0], (string)dialog[1]));
        Assert.False(view.Called(nameof(DebtsListUI.SetDebts)));
    }
}
