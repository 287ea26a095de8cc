/*
 * Checks the personal data screens of a signed-in taxpayer against the test back end. My data
 * shows the taxpayer, address and notification channel. Edit data fills its cascading address
 * lists, has the back end normalize the typed address, saves it and retrieves a proof PDF that can
 * be emailed. Contact data sent from my data appears when my data is reopened. Incomplete or
 * invalid addresses, bad email or phone values and an expired token each end before the data is
 * used.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.MyData;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.ContactData;
using DRADETO.Presentation.UI.Features.EditData;
using DRADETO.Presentation.UI.Features.EditDataConfirmation;
using DRADETO.Presentation.UI.Features.MyData;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class MyDataTests
{
    /// <summary>
    /// Opens my data, runs OnCreate and OnResume, and returns the User passed to SetMyData together
    /// with the view's recorder for further waits.
    /// </summary>
    private static (User, Recorder) MyData()
    {
        var (myData, view, _) = Screens.Open<MyDataPresenter, MyDataUI, IMyDataNavigator>();
        myData.OnCreate();
        myData.OnResume();
        return ((User)view.WaitFor("SetMyData")[0], view);
    }

    [Fact]
    public void My_data_shows_the_signed_in_taxpayer_and_notification_channel()
    {
        Screens.SignIn("00000000T");
        var (user, view) = MyData();
        Assert.Equal(("00000000T", "Marta Puig Soler"), (user.Nif, user.NombreCompleto));
        Assert.Equal("Carrer de Mallorca 120, 3r 2a 08036 Barcelona Barcelona Espanya", user.GetFiscalAddressFormatted);
        Assert.Equal("AD-1002", user.NotificationAddressId);
        var channel = view.WaitFor("SetElectronicNotificationLayout");
        // Only channel arguments 0, 1 and 3 are compared; index 2 is left out.
        Assert.Equal(new object[] { true, true, false }, new[] { channel[0], channel[1], channel[3] });
    }

    /// <summary>
    /// Builds a Girona address in Spain with fixed road and numbering codes (CL, NUM). Only street,
    /// floor, zip and municipality code vary, so each theory case changes just those.
    /// </summary>
    private static Address Address(string street, string floor, string zip, string municipality) => new()
    {
        StreetType = "Carrer", StreetName = street, NumerationType = "Número", Number = "7", Floor = floor, Country = "Espanya", Province = "Girona",
        Municipality = "Girona", ZipCode = zip, codMunicipiHomoge = municipality, codTviaHomoge = "CL", codTnumHomoge = "NUM"
    };

    [Fact]
    public async Task Edit_data_normalizes_the_address_typed_saves_it_and_gives_its_proof()
    {
        Screens.SignIn("12345678Z");
        var address = Address("de la Força", "2", "17002", "17079");
        address.Door = "1";
        address.codProvinciaHomoge = "17";
        var (edit, view, nav) = Screens.Open<EditDataPresenter, EditDataUI, IEditDataNavigator>();
        // The presenter reads the form through the view, so Answer supplies the address and the
        // notification address id by getter name and null for any other getter.
        view.Answer = n => n == "GetAddress" ? address : n == "GetNotificationAddressId" ? "AD-2001" : null;
        // Waits for the latest call of a list setter whose pairs contain the given key, so each
        // level of the cascade is known to be loaded before the next is requested.
        void Lists(string list, string key) => view.Last(list, a => ((List<Pair>)a[0]).Any(p => p.Key == key));
        edit.OnCreate();
        // The lists cascade as country 724, then province 17, then municipality 17079, then zip
        // 17002; each request is awaited before its list is checked.
        Lists("SetRoadTypes", "CL");
        Lists("SetCountries", "724");
        await edit.GetProvinces("724");
        Lists("SetProvinces", "17");
        await edit.GetMunicipalities("17");
        Lists("SetMunicipalities", "17079");
        await edit.GetZipCodes("17079");
        Lists("SetZipCodes", "17002");

        // Validation sends the address to the back end, which returns it in normal form: here the
        // street upper-cased, with the zip code and a comarca added.
        await edit.ValidateData();
        var normalized = (AddressReceived)view.WaitFor("CheckAddress")[0];
        Assert.Equal(("DE LA FORÇA", "17002", "Gironès"), (normalized.Via, normalized.Cp, normalized.Comarca));
        await edit.SaveAddress(true);
        var info = (ProcessedInformation)nav.WaitFor("GoToConfirmation")[0];

        var (confirmation, confirmView, confirmNav) = Screens.Open<EditDataConfirmationPresenter, EditDataConfirmationUI, IEditDataConfirmationNavigator>();
        // The confirmation screen reads the saved document id from its view; any other getter
        // answers null.
        confirmView.Answer = n => n == "GetDocumentId" ? info.IdDoc : null;
        confirmation.GetPaymentProof();
        var proof = Screens.PdfText(confirmNav.WaitFor("ShowPDF")[0]);
        Assert.Contains("Carrer DE LA FORÇA 7, 2 1", proof);
        // Assert.Contains is a plain substring match, so the backslashes before the parentheses
        // must be present in the extracted text itself.
        Assert.Contains(@"17002 Girona \(Girona\)", proof);
        confirmation.ShowEmailDialog();
        confirmView.WaitFor("ShowSendEmailDialog");
        confirmation.SendEmail("jordi.vidal@example.cat", new List<string> { info.Csv });
        // Waits until a dialog titled with the email-sent text is shown.
        confirmView.Last("ShowDialog", a => (string)a[0] == "EditDataConfirmation.EmailSendTitle.Text");
    }

    [Fact]
    public void Contact_data_submitted_from_my_data_reaches_the_taxpayer()
    {
        Screens.SignIn("12345678Z");
        var (myData, _, myNav) = Screens.Open<MyDataPresenter, MyDataUI, IMyDataNavigator>();
        myData.GoToContactData(false);
        myNav.WaitFor("GoToContactData");

        var (contact, view, nav) = Screens.Open<ContactDataPresenter, ContactDataUI, IContactDataNavigator>();
        contact.OnCreate();
        var initial = view.WaitFor("SetInitialData");
        // Compares only the arguments after the first one.
        Assert.Equal(new object[] { true, false }, initial[1..]);
        view.WaitFor("SetData");
        contact.SendContactData("jordi.nou@example.cat", "622555666", true, false, true, true);
        var confirmation = nav.WaitFor("GoToConfirmation");
        Assert.Equal("DADES_CONTACTE", ((ProcessedInformation)confirmation[0]).Tipus);

        // Reopening my data after the submission shows the new email and phone from the back end.
        var (user, _) = MyData();
        Assert.Equal(("jordi.nou@example.cat", "622555666"), (user.NotificacionNEGeneral.Email, user.NotificacionNEGeneral.Telefono));
    }

    /// <summary>
    /// The cases are: a missing street, the floors ZZ and X9, a municipality code the back end does
    /// not know, and a Barcelona zip code with a Girona municipality. Each expects its own dialog.
    /// </summary>
    [Theory]
    [InlineData(null, "2", "17001", "17079", "EditData.FieldsNotFilledDialogTitle.Text")]
    [InlineData("Major", "ZZ", "17001", "17079", "EditData.FloorInvalidTitle.Text")]
    [InlineData("Major", "X9", "17001", "17079", "EditData.FloorInvalidTitle.Text")]
    [InlineData("Major", null, "17001", "99999", "ERROR.API.NotFound.Description")]
    [InlineData("Major", null, "08001", "17079", "ERROR.API.BadRequest.Description")]
    public async Task Edit_data_refuses_an_address_without_its_fields_a_bad_floor_or_one_the_back_end_cannot_normalize(string street, string floor, string zip, string municipality, string dialog)
    {
        Screens.SignIn("12345678Z");
        var (edit, view, _) = Screens.Open<EditDataPresenter, EditDataUI, IEditDataNavigator>();
        var address = Address(street, floor, zip, municipality);
        view.Answer = n => n == "GetAddress" ? address : null;
        await edit.ValidateData();
        // The expected text may appear as the dialog's title or its description, so both of the
        // first two arguments are searched.
        Assert.Contains(dialog, view.WaitFor("ShowDialog")[..2]);
        // If CheckAddress was never called, validation stopped before any normalized address
        // reached the view.
        Assert.False(view.Called("CheckAddress"));
    }

    /// <summary>
    /// The rejected cases are an email with no at sign, a phone number starting with 0, an
    /// eight-digit phone number and an empty email.
    /// </summary>
    [Theory]
    [InlineData("anna@example.cat", "612345678", true, true)]
    [InlineData("anna.example.cat", "012345678", false, false)]
    [InlineData("", "61234567", false, false)]
    public void Contact_data_checks_the_email_and_phone_typed(string email, string phone, bool emailOk, bool phoneOk)
    {
        // The presenter is built directly, without a screen, because both checks only take the
        // typed strings.
        var contact = new ContactDataPresenter();
        Assert.Equal((emailOk, phoneOk), (contact.CheckMail(email), contact.CheckPhone(phone)));
    }

    [Fact]
    public void My_data_with_an_expired_session_shows_the_unauthorized_dialog()
    {
        Screens.SignIn("00000000T");
        // Replacing the session token after signing in makes the my data request come back
        // unauthorized.
        Locator.Current.GetService<AppSession>().AccesToken = "expired";
        var (myData, view, _) = Screens.Open<MyDataPresenter, MyDataUI, IMyDataNavigator>();
        myData.OnResume();
        Assert.Equal("ERROR.API.Unauthorized.Description", view.WaitFor("ShowDialog")[1]);
        Assert.False(view.Called("SetMyData"));
    }
}
