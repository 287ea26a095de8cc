/*
 * Exercises appointment booking, listing, detail, cancellation and form validation by calling the
 * presenters directly and reading what they send to recorded views and navigators. Screens.Open
 * gives a presenter together with its view and navigator recorders, and WaitFor returns the
 * arguments of a recorded call. Steps.Book goes straight through the use cases to create bookings
 * that the screens then read or collide with. All calls reach the stub back end started by the
 * shared fixture.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Appointment;
using DRADETO.Domain.Model.EditData;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.AppointmentDetail;
using DRADETO.Presentation.UI.Features.MakeAppointment;
using DRADETO.Presentation.UI.Features.MyAppointments;
using DRADETO.Presentation.UI.Features.OfficeFinder;
using ServiceLocator;
using Detail = DRADETO.Domain.Model.Appointment.AppointmentDetail;

namespace DRADETO.Tests;

/// <summary>Steps the appointment and office tests share.</summary>
public static class Steps
{
    /// <summary>Books an hour (else the first free one) as the make-appointment screen submits it.</summary>
    public static AppointmentCreated Book(string nif, string name, string office, string topic, AppointmentHour hour = null)
    {
        // Both use cases come from the locator, so they are the instances the fixture's
        // configuration registered.
        var hours = Locator.Current.GetService<GetAppointmentHoursUseCase>();
        // When no hour is given, it asks for each day from tomorrow up to 30 days ahead and keeps
        // each day's first hour. Select is lazy, so First stops querying at the first day with any
        // free hour: if days 1 and 2 are empty and day 3 has hours, days 4 to 30 are never
        // requested. First throws if all 30 days are empty.
        hour ??= Enumerable.Range(1, 30).Select(n => hours.Execute(office, topic, DateTime.Today.AddDays(n).ToString("dd/MM/yyyy")).Result.Data.FirstOrDefault()).First(h => h != null);
        // The hour's Id must read as "dd/MM/yyyy HH:mm" or ParseExact throws. Phone and
        // VerifyPhone match so the draft passes the phone check.
        var draft = new AppointmentDraft
        {
            ProcedureCodType = topic, OfficeId = office, SequenceId = hour.SecuenceId, DateSelected = DateTime.ParseExact(hour.Id, "dd/MM/yyyy HH:mm", null),
            PersonalData = new PersonalData { Name = name, Surname = "Dotze", NIF = nif, Phone = "612345678", VerifyPhone = "612345678" },
        };
        var made = Locator.Current.GetService<MakeAppointmentUseCase>().Execute(draft, "token").Result;
        // A non-zero ErrorCode fails the step, so callers always get a created booking.
        Assert.Equal(0, made.ErrorCode);
        return made.Data;
    }
}

[Collection("app")]
public class AppointmentTests
{
    [Fact]
    public async Task My_appointments_lists_the_booking_opens_its_detail_QR_and_proof_and_cancels_it()
    {
        Screens.SignIn("12345678Z");
        var booked = Steps.Book("12345678Z", "Prova", "OF-GIR", "ISD");

        var (list, listView, listNav) = Screens.Open<MyAppointmentsPresenter, MyAppointmentsUI, IMyAppointmentsNavigator>();
        list.OnCreate();
        list.OnResume();
        // Waits for a list call with a non-null argument, then Single requires exactly one entry
        // with the booked ID.
        var info = ((List<AppointmentInfo>)listView.WaitFor("SetAppointments", a => a[0] != null)[0])
            .Single(a => a.AppointmentId == booked.IdCita);
        Assert.Equal(("Oficina de Girona", booked.IdCarpeta), (info.Office, info.FolderId));
        list.AppointmentClicked(info);
        // Assert.Same requires the navigator to get the clicked object itself, not a copy.
        Assert.Same(info, listNav.WaitFor("OpenAppointmentDetail")[0]);

        var (detail, view, nav) = Screens.Open<AppointmentDetailPresenter, AppointmentDetailUI, IAppointmentDetailNavigator>();
        detail.SetData(info.AppointmentId);
        detail.OnCreate();
        var shown = (Detail)view.WaitFor("SetAppointmentDetail")[0];
        // Only the time of day is compared, so the hour shown must match the listed start hour.
        Assert.Equal(("Prova Dotze", "12345678Z", info.StartHour.TimeOfDay), (shown.Name, shown.Nif, shown.Hour.TimeOfDay));
        Assert.Contains(shown.Topic, new[] { "Successions", "Sucesiones" });
        Assert.StartsWith("iVBORw0KGgo", (string)view.WaitFor("SetAppointmentQR")[0]);

        detail.ShowDocument(info.AppointmentId, info.FolderId, shown.Nif);
        var pdf = Screens.PdfText(nav.WaitFor("OpenDocument")[0]);
        Assert.Contains($"Cita: {booked.IdCita}", pdf);

        await detail.CancelAppointment();
        nav.WaitFor("Close");
        // After cancelling, a fresh fetch through the use case, not the screen, must no longer
        // hold the booking.
        var after = await Locator.Current.GetService<GetAppointmentsUseCase>().Execute("P", DateTime.Now.ToString("yyyyMMdd"));
        Assert.DoesNotContain(after.Data, a => a.AppointmentId == booked.IdCita);
    }

    [Fact]
    public async Task Make_appointment_runs_procedure_office_day_hour_personal_data_and_notary_to_the_proof()
    {
        Started.App();
        Screens.SignIn("12345678Z");
        var (p, view, nav) = Screens.Open<MakeAppointmentPresenter, MakeAppointmentUI, IMakeAppointmentNavigator>();
        p.OnCreate();
        var donations = ((IEnumerable<AppointmentProcedure>)view.WaitFor("SetProcedures")[0]).Single(x => x.Code == "DAV");
        p.NextStep(donations);

        // The office step is the office finder narrowed to the procedure.
        var (finder, finderView, _) = Screens.Open<OfficeFinderPresenter, OfficeFinderUI, IOfficeFinderNavigator>();
        finder.SetProcedureType(p.GetProcedureType());
        finder.OnCreate();
        var offices = (List<OfficeData>)finderView.WaitFor("SetOfficeData")[0];
        // For this procedure the finder must return exactly these two offices in this order, which
        // makes offices[1] the Girona one.
        Assert.Equal(new[] { "OF-BCN", "OF-GIR" }, offices.Select(o => o.OfficeId));
        // The presenter gets the finder's full office list before the office is chosen, as the
        // office step hands it over.
        p.SetOffices(finder.GetAllOffices());
        p.NextStep(offices[1]);

        p.GetOffices();
        await p.GetAppointmentDays();
        // Waits for a call whose hour list is non-empty. ElementAt(1) takes the second hour, so
        // that day needs at least two.
        var hours = view.WaitFor("SetDayAndHoursAvailables", a => ((IEnumerable<AppointmentHour>)a[1]).Any());
        var hour = ((IEnumerable<AppointmentHour>)hours[1]).ElementAt(1);
        p.NextStep(hour);
        // Passing true here is followed by the user info and the province list used by the notary
        // fields, whereas ToDataForm passes false at the same point.
        p.NextStep(true);
        var user = (DRADETO.Domain.Model.Identity.UserInfo)view.WaitFor("SetUserInfo")[0];
        var girona = ((List<Pair>)view.WaitFor("SetProvinces")[0]).Single(x => x.Key == "17");
        p.ProvinceSelected(girona.Key);
        var town = ((List<Pair>)view.WaitFor("SetMunicipalities")[0]).Single(x => x.Value == "Girona");
        // The date goes back 20 days, the same date later sent as DataDocNotarial.
        p.GetAppointmentNotaryList(girona.Key, town.Key, DateTime.Today.AddDays(-20));
        var notary = ((List<Pair>)view.WaitFor("SetAppointmentNotaryList")[0]).Single(x => x.Value == "Laia Costa Pla");

        p.NextStep(new PersonalData
        {
            Name = user.Nombre, Surname = "Tretze", NIF = user.NIF, Phone = "698765432", VerifyPhone = "698765432",
            Mail = "tretze@example.cat", VerifyMail = "tretze@example.cat", Provincia = girona, Municipi = town, Notari = notary,
            NumProtocol = "1313", DataDocNotarial = DateTime.Today.AddDays(-20).ToString("dd/MM/yyyy"), NotariNoCatalunya = "N",
        });
        var draft = (AppointmentDraft)view.WaitFor("SetConfirmViewData")[0];
        // The draft's combined date and hour must equal the chosen hour's Id.
        Assert.Equal(("OF-GIR", "DAV", hour.Id), (draft.OfficeId, draft.ProcedureCodType, draft.GetDateWithHour));

        // The fifth argument of the created dialog is an action; invoking it must make the
        // navigator open the proof document.
        p.NextStep(false);
        ((Action)view.WaitFor("ShowAppointmentCreatedDialog")[4])();
        var pdf = Screens.PdfText(nav.WaitFor("OpenDocument")[0]);
        Assert.Contains($"Dia i hora: {hour.Id}", pdf);
        Assert.Contains($"Persona: {user.Nombre} Tretze", pdf);

        // Finds the booking whose ID appears in the proof; Single fails unless exactly one does.
        // The "N" sent as NotariNoCatalunya comes back as false.
        var mine = (await Locator.Current.GetService<GetAppointmentsUseCase>().Execute("P", DateTime.Now.ToString("yyyyMMdd"))).Data
            .Single(a => pdf.Contains($"Cita: {a.AppointmentId}"));
        Assert.Equal(("Laia Costa Pla", "Girona", "1313", false), (mine.Notary, mine.Province, mine.ProtocolNumber, mine.notaryNotInCatalunya));
    }

    /// <summary>Drives the screen to the personal-data form by the video channel (the central office) and the first free hour.</summary>
    private static async Task<(MakeAppointmentPresenter P, Recorder View, AppointmentHour Hour)> ToDataForm()
    {
        Screens.SignIn("12345678Z");
        var (p, view, _) = Screens.Open<MakeAppointmentPresenter, MakeAppointmentUI, IMakeAppointmentNavigator>();
        p.OnCreate();
        var itp = ((IEnumerable<AppointmentProcedure>)view.WaitFor("SetProcedures")[0]).Single(x => x.Code == "ITP");
        p.NextStep(itp);
        // The same procedure object goes through NextStep a second time, now carrying the video
        // type.
        itp.AppointmentTypeSelected = AppointmentTypeEnum.Video;
        p.NextStep(itp);
        await p.GetAppointmentDays();
        var hour = ((IEnumerable<AppointmentHour>)view.WaitFor("SetDayAndHoursAvailables", a => ((IEnumerable<AppointmentHour>)a[1]).Any())[1]).First();
        p.NextStep(hour);
        p.NextStep(false);
        // Callers can rely on the form step being current; the returned hour lets the conflict
        // test take that same hour.
        Assert.Equal(AppointmentStepEnum.DataForm, p.CurrentStep);
        return (p, view, hour);
    }

    /// <summary>
    /// The defaults give a valid person; a null mail leaves both mail fields null.
    /// </summary>
    private static PersonalData Someone(string phone = "612345678", string verifyPhone = "612345678", string mail = null) =>
        new() { Name = "Nou", Surname = "Client", NIF = "X1234567L", Phone = phone, VerifyPhone = verifyPhone, Mail = mail, VerifyMail = mail };

    [Theory]
    [InlineData(PersonalData.Field.NIF, "12345678Z", true)]
    [InlineData(PersonalData.Field.NIF, "X1234567L", true)]
    [InlineData(PersonalData.Field.NIF, "1234567Z", false)]
    [InlineData(PersonalData.Field.Phone, "612345678", true)]
    [InlineData(PersonalData.Field.Phone, "012345678", false)]
    [InlineData(PersonalData.Field.Mail, "nou@example.cat", true)]
    [InlineData(PersonalData.Field.Mail, "nou@@example.cat", false)]
    [InlineData(PersonalData.Field.Name, "", false)]
    public void Personal_data_fields_are_checked_as_typed(PersonalData.Field field, string value, bool valid)
    {
        // No sign-in or OnCreate is needed, because CheckUserInput judges one value against one
        // field on its own.
        var (p, _, _) = Screens.Open<MakeAppointmentPresenter, MakeAppointmentUI, IMakeAppointmentNavigator>();
        Assert.Equal(valid, p.CheckUserInput(value, field));
    }

    [Theory]
    [InlineData("612345678", "612345679", null)]
    [InlineData("012345678", "012345678", null)]
    [InlineData("612345678", "612345678", "nou@@example.cat")]
    public async Task Personal_data_failing_a_rule_keeps_the_form_with_the_error_dialog(string phone, string verifyPhone, string mail)
    {
        // The three rows are a mismatched verification phone, a phone starting with 0 and a mail
        // with a double @; each must keep the form with the same error keys.
        var (p, view, _) = await ToDataForm();
        p.NextStep(Someone(phone, verifyPhone, mail));
        view.WaitFor("ShowDialog", a => (string)a[0] == "MakeAppointment.ErrorTitle.Text" && (string)a[1] == "MakeAppointment.ErrorDescription.Text");
        Assert.Equal(AppointmentStepEnum.DataForm, p.CurrentStep);
    }

    [Fact]
    public async Task An_hour_taken_meanwhile_answers_the_conflict_literal()
    {
        var (p, view, hour) = await ToDataForm();
        // Books the chosen hour for another person after it was offered, so submitting it next
        // must collide.
        Steps.Book("00000000T", "Marta", "P21", "ITP", hour);
        p.NextStep(Someone());
        p.NextStep(false);
        view.WaitFor("ShowDialog", a => (string)a[0] == "MakeAppointment.ErrorTitle.Text" && (string)a[1] == "ERROR.API.Conflict.Description");
        Assert.False(view.Called("ShowAppointmentCreatedDialog"));
    }

    [Fact]
    public void An_unknown_appointment_shows_the_not_found_literal_and_anonymous_users_are_asked_to_identify()
    {
        Screens.SignIn("00000000T");
        var (detail, view, _) = Screens.Open<AppointmentDetailPresenter, AppointmentDetailUI, IAppointmentDetailNavigator>();
        // An ID the back end does not know.
        detail.SetData("CT-999999");
        detail.OnCreate();
        view.WaitFor("ShowDialog", a => (string)a[0] == "ERROR.GENERIC.ERROR.Title" && (string)a[1] == "ERROR.API.NotFound.Description");
        Assert.False(view.Called("SetAppointmentDetail"));

        // Switches the session to anonymous directly instead of going through a login.
        Locator.Current.GetService<AppSession>().LoginType = LoginType.Anonymous;
        var (list, listView, listNav) = Screens.Open<MyAppointmentsPresenter, MyAppointmentsUI, IMyAppointmentsNavigator>();
        list.OnCreate();
        list.OnResume();
        // The fourth argument of the dialog is an action; invoking it must open the identity page,
        // and the list must then report that the user is not logged in.
        var ask = listView.WaitFor("ShowNotLoggedDialog");
        Assert.Equal("Appointment.NoIdentificationDialog.Title", ask[0]);
        ((Action)ask[3])();
        listNav.WaitFor("OpenIdentity");
        Assert.Equal(false, listView.WaitFor("SetIsLogged")[0]);
    }
}
