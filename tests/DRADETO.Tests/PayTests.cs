/*
 * Walks payment flows through the presenters and use cases taken from the locator. A receipt or
 * reference, typed in or scanned, becomes a payment letter, and PayDebtDetail or
 * PayMultipleDetails turns debts into a procedure that the session then holds. PayMode,
 * WebPayment, CurrentAccount and PayConfirmation carry it to the end. Because screens share the
 * session, each test first sets LoginType or signs in, and ProcedureFor runs before the
 * payment-method screens open. Card and Bizum gateway pages are fetched with HttpClient, and their
 * return link is handed to WebPayment as a web view would hand it.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.Pay;
using DRADETO.Domain.Model.Payments;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.CurrentAccount;
using DRADETO.Presentation.UI.Features.PayConfirmation;
using DRADETO.Presentation.UI.Features.PayDebtDetail;
using DRADETO.Presentation.UI.Features.PayMode;
using DRADETO.Presentation.UI.Features.PayMultipleDetails;
using DRADETO.Presentation.UI.Features.ScanCodeHelp;
using DRADETO.Presentation.UI.Features.SearchDebtsManually;
using DRADETO.Presentation.UI.Features.WebPayment;
using Messenger;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class PayTests
{
    /// <summary>
    /// Expression-bodied, so each read goes through the locator and returns the session object the
    /// presenters use.
    /// </summary>
    private static AppSession Session => Locator.Current.GetService<AppSession>();

    /// <summary>
    /// Shapes what the search view's GetDebtInfo getter answers for a receipt search: the NIF plus
    /// the receipt number and amount.
    /// </summary>
    private static SearchDebtInfo Receipt(string nif, string number, double amount) =>
        new() { searchBy = SearchBy.RECEIPT, NIF = nif, ReceiptNumber = number, ReceiptAmount = amount };

    /// <summary>
    /// Blocks on GetDebtsUseCase with the arguments shown and keeps the first count results; Take
    /// yields fewer when fewer exist.
    /// </summary>
    private static List<DebtInfo> Pending(int count) =>
        Locator.Current.GetService<GetDebtsUseCase>().Execute(false, 0, 10).Result.Data.Results.Take(count).ToList();

    /// <summary>The debts chosen go through PayMultipleDetails to a procedure, the screen then going to PayMode.</summary>
    private static void ProcedureFor(List<DebtInfo> debts)
    {
        // Screens.Open registers the navigator double before resolving the presenter, so the
        // presenter gets this recorder as its navigator.
        var (multiple, _, nav) = Screens.Open<PayMultipleDetailsPresenter, PayMultipleDetailsUI, IPayMultipleDetailsNavigator>();
        multiple.SetDebts(debts);
        multiple.OnCreate();
        multiple.NextBtnClicked();
        nav.WaitFor("GoPayMode");
    }

    [Fact]
    public async Task Job10_receipt_found_by_nif_and_number_becomes_a_procedure_to_pay()
    {
        Session.LoginType = LoginType.Anonymous;
        var (search, searchView, searchNav) = Screens.Open<SearchDebtsManuallyPresenter, SearchDebtsManuallyUI, ISearchDebtsManuallyNavigator>();
        // The view double stands in for what the user typed: only the GetDebtInfo getter is
        // answered, and every other getter gets a default.
        searchView.Answer = n => n == "GetDebtInfo" ? Receipt("12345678Z", "6500987654321", 88.00) : null;
        search.OnCreate();
        Assert.True(search.CheckFields());
        await search.NextBtnClicked();
        var letter = (PaymentLetter)searchNav.WaitFor("ShowPaymentLetter")[0];
        Assert.Equal(("Autoliquidació model 651", "6500987654321", 88.00), (letter.ConcepteTributari, letter.Referencia, letter.ImportCobrament));

        var (detail, _, detailNav) = Screens.Open<PayDebtDetailPresenter, PayDebtDetailUI, IPayDebtDetailNavigator>();
        detail.OnCreate();
        detail.SetData(letter, null, PayDebtDetailPresenter.DetailType.PaymentLetter);
        detail.PayClicked();
        detailNav.WaitFor("GoPayMode");
        // PayClicked leaves the letter's reference and amount on the session, where the PayMode
        // screen opened next finds its procedure.
        Assert.Equal(("6500987654321", 88.00), (Session.PaymentProcedureInfo.RefPago, Session.PayAmount));

        var (mode, modeView, _) = Screens.Open<PayModePresenter, PayModeUI, IPayModeNavigator>();
        mode.OnCreate();
        // Anonymous payers are offered card and Bizum only; the signed-in flow further down also
        // gets ACCOUNT.
        Assert.Equal([PaymentMethods.CARD, PaymentMethods.BIZUM], (IEnumerable<PaymentMethods>)modeView.WaitFor("SetAllowedMethods")[0]);
    }

    [Fact]
    public async Task Job10_scanned_reference_code_opens_its_letter()
    {
        Session.LoginType = LoginType.Anonymous;
        var (scan, view, nav) = Screens.Open<ScanCodeHelpPresenter, ScanCodeHelpUI, IScanCodeHelpNavigator>();
        scan.OnCreate();
        scan.ScanClicked();
        view.WaitFor("CaptureCode");
        // Arguments are passed by position: identifier 25081234, reference RF00004711, amount
        // 59.90, searched by REFERENCE. The letter's RequestInfo.Identificador echoes the
        // identifier.
        await scan.CodeCaptured(null, null, "25081234", "RF00004711", 59.90, SearchBy.REFERENCE);
        var letter = (PaymentLetter)nav.WaitFor("ShowPaymentLetter")[0];
        Assert.Equal(("Taxa per serveis administratius", 59.90, "25081234"), (letter.ConcepteTributari, letter.ImportCobrament, letter.RequestInfo.Identificador));
    }

    [Theory]
    [InlineData(SearchBy.RECEIPT, "00000000T", "6500987654321", 88.00)]   // another taxpayer's receipt
    [InlineData(SearchBy.REFERENCE, "25081234", "RF00004711", 59.00)]     // a wrong amount
    public async Task Letter_not_found_shows_the_search_error_dialog(SearchBy by, string id, string number, double amount)
    {
        Session.LoginType = LoginType.Anonymous;
        var (search, view, nav) = Screens.Open<SearchDebtsManuallyPresenter, SearchDebtsManuallyUI, ISearchDebtsManuallyNavigator>();
        // A receipt search fills NIF, number and amount, while a reference search fills
        // Identification, Reference and ReferenceAmount instead.
        var info = by == SearchBy.RECEIPT ? Receipt(id, number, amount)
            : new SearchDebtInfo { searchBy = by, Identification = id, Reference = number, ReferenceAmount = amount };
        view.Answer = n => n == "GetDebtInfo" ? info : null;
        // Unlike the found-receipt test, OnCreate and CheckFields are skipped here; NextBtnClicked
        // alone reaches the error dialog.
        await search.NextBtnClicked();
        var dialog = view.WaitFor("ShowDialog");
        Assert.Equal(("SearchDebtsManually.GetPaymentLetterError.Title.Text", "ERROR.API.NotFound.Description"), (dialog[0], dialog[1]));
        Assert.False(nav.Called("ShowPaymentLetter"));
    }

    [Theory]
    [InlineData("12345678Z", true)]
    [InlineData("X1234567L", true)]
    [InlineData("1234567Z", false)]
    [InlineData("", false)]
    public void Nif_or_nie_format_is_checked(string document, bool valid) =>
        Assert.Equal(valid, Locator.Current.GetService<SearchDebtsManuallyPresenter>().CheckNIFOrNIE(document));

    [Fact]
    public async Task Job11_several_debts_paid_by_card_give_a_receipt_of_their_total()
    {
        Screens.SignIn("12345678Z");
        // Two pending debts of the signed-in taxpayer; their sum is the total later expected on
        // the confirmation and the receipt.
        var debts = Pending(2);
        ProcedureFor(debts);

        var (mode, modeView, modeNav) = Screens.Open<PayModePresenter, PayModeUI, IPayModeNavigator>();
        mode.OnCreate();
        Assert.Equal([PaymentMethods.CARD, PaymentMethods.ACCOUNT, PaymentMethods.BIZUM], (IEnumerable<PaymentMethods>)modeView.WaitFor("SetAllowedMethods")[0]);
        mode.NextBtnClicked(PayType.CARD);
        // The first argument is the gateway URL and the second is the receiver that WebPayment
        // reports back to.
        var open = modeNav.WaitFor("OpenWebPayment");

        // The WebView loads the gateway (which pays) and then its return link, which WebPayment catches.
        var (web, webView, _) = Screens.Open<WebPaymentPresenter, WebPaymentUI, IWebPaymentNavigator>();
        web.SetDataPresenter((string)open[0], (IWebPaymentReceiver)open[1]);
        web.OnCreate();
        using var http = new HttpClient();
        var page = await http.GetStringAsync((string)webView.WaitFor("OpenUrl")[0]);
        // The regex takes the href of the element with id tornar. NavigateTo must return false for
        // that return link, and the finished payment then shows up on PayMode's navigator.
        Assert.False(web.NavigateTo(Regex.Match(page, "id=\"tornar\" href=\"([^\"]+)\"").Groups[1].Value));
        modeNav.WaitFor("GoFinishPayment", 15000);

        var (confirmation, view, nav) = Screens.Open<PayConfirmationPresenter, PayConfirmationUI, IPayConfirmationNavigator>();
        confirmation.OnCreate();
        confirmation.GetInfo();
        var paid = (PaymentStateInfo)view.WaitFor("SetData")[0];
        // Formatted with two decimals and the invariant culture to match Importe; for example,
        // debts of 88 and 12.5 give "100.50".
        var total = debts.Sum(d => d.ImportPendent).ToString("0.00", CultureInfo.InvariantCulture);
        Assert.Equal((PaymentStates.PAGAMENT_CORRECTE, total, "12345678Z"), (paid.PaymentSate, paid.Importe, paid.SubjectePassiu));
        await confirmation.DownloadReceipt();
        var receipt = Screens.PdfText(nav.WaitFor("OpenReceipt")[0]);
        // PdfText decodes the PDF bytes as Latin-1, so plain substrings such as the amount line
        // can be searched for.
        Assert.Contains($"Import pagat: {total} EUR", receipt);
        Assert.Contains("Targeta", receipt);
        // The paid debts must have left the pending list: none of the first ten pending debts
        // shares an IdLiex with them.
        Assert.DoesNotContain(Pending(10), d => debts.Any(p => p.IdLiex == d.IdLiex));
    }

    [Fact]
    public void Debts_to_pay_closed_by_the_system_back_key_no_longer_answer_a_finished_payment()
    {
        var (multiple, _, nav) = Screens.Open<PayMultipleDetailsPresenter, PayMultipleDetailsUI, IPayMultipleDetailsNavigator>();
        multiple.OnCreate();
        // Destroying the presenter before the message is published is the point of the test: the
        // message then triggers no GoBack.
        multiple.OnDestroy();
        Locator.Current.GetService<IMessenger>().Publish(new PayCompletedMessage(null));
        Assert.False(nav.Called("GoBack"));
    }

    [Fact]
    public void Account_payment_refused_for_a_bad_iban_then_made_with_a_good_one()
    {
        Screens.SignIn("12345678Z");
        var debts = Pending(1);
        ProcedureFor(debts);

        // Captured by the Answer lambda below, so reassigning it later changes what GetIBAN
        // returns on its next call.
        string iban = "ES00 1234";
        // Starts null and is set from SetOwners below, as if the user picked the only owner
        // offered.
        HolderInfo owner = null;
        var (account, view, nav) = Screens.Open<CurrentAccountPresenter, CurrentAccountUI, ICurrentAccountNavigator>();
        view.Answer = n => n == "GetIBAN" ? iban : n == "GetOwner" ? owner : null;
        account.OnCreate();
        Assert.Equal(debts[0].ImportPendent, (double)view.WaitFor("SetTotalAmount")[0]);
        // The owner shown is fed back as the GetOwner answer for both NextBtnClicked calls.
        owner = ((IEnumerable<HolderInfo>)view.WaitFor("SetOwners")[0]).Single();
        Assert.Equal(("12345678Z", "Jordi Vidal Roca"), (owner.Id, owner.Label));

        account.NextBtnClicked();
        // The short IBAN is refused with a bad-request dialog; the second argument holds the
        // description.
        Assert.Equal("ERROR.API.BadRequest.Description", view.WaitFor("ShowDialog")[1]);
        // Written in lower case and with spaces, yet it is accepted and the payment completes.
        iban = "es91 2100 0418 4502 0005 1332";
        account.NextBtnClicked();
        nav.WaitFor("GoFinishPayment", 15000);
        Assert.Equal((PaymentStates.PAGAMENT_CORRECTE, debts[0].ImportPendent.ToString("0.00", CultureInfo.InvariantCulture)),
            (Session.PaymentStateInfo.PaymentSate, Session.PaymentStateInfo.Importe));
    }

    [Theory]
    [InlineData("ES91 2100 0418 4502 0005 1332", true)]
    [InlineData("ES92 2100 0418 4502 0005 1332", false)]   // check digits wrong
    [InlineData("", false)]
    public void Iban_is_checked_by_country_and_check_digits(string iban, bool valid) =>
        Assert.Equal(valid, Locator.Current.GetService<CurrentAccountPresenter>().IbanIsValid(iban));

    [Theory]
    [InlineData(PayType.CARD, "/passarela/targeta/")]
    [InlineData(PayType.BIZUM, "/passarela/bizum/")]
    public async Task Gateway_closed_without_paying_cancels_the_payment(PayType type, string gateway)
    {
        Session.LoginType = LoginType.Anonymous;
        // Creates the procedure directly for the known receipt, skipping the search screens; the
        // remaining arguments pass as shown.
        var letter = await Locator.Current.GetService<CreateProcedureUseCase>().Execute("12345678Z", "6500987654321", null, null, 88.00, null, null, 0);
        Session.PaymentProcedureInfo = letter.Data;
        var (mode, _, modeNav) = Screens.Open<PayModePresenter, PayModeUI, IPayModeNavigator>();
        mode.OnCreate();
        mode.NextBtnClicked(type);
        var open = modeNav.WaitFor("OpenWebPayment");
        // The URL holds the gateway path for the chosen type followed by the payment id, for
        // example /passarela/bizum/ then IdPagament.
        Assert.Contains(gateway + letter.Data.IdPagament, (string)open[0]);

        var (web, _, webNav) = Screens.Open<WebPaymentPresenter, WebPaymentUI, IWebPaymentNavigator>();
        web.SetDataPresenter((string)open[0], (IWebPaymentReceiver)open[1]);
        web.CloseClicked();
        webNav.WaitFor("Close");
        var state = Locator.Current.GetService<GetPaymentStateUseCase>();
        // Polls up to 50 times at 100 ms, about five seconds, for the cancellation to arrive; the
        // assert after it reads the state once more so a timeout reports the actual state.
        for (int i = 0; i < 50 && state.Execute(letter.Data.IdBBDD).Result.Data.PaymentSate != PaymentStates.PAGAMENT_CANCELLAT; i++)
            Thread.Sleep(100);
        Assert.Equal(PaymentStates.PAGAMENT_CANCELLAT, (await state.Execute(letter.Data.IdBBDD)).Data.PaymentSate);
    }
}
