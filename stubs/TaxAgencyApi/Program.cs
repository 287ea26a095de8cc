// Stand-in for the tax agency's back end, which can't be had here. It serves every endpoint that a 001 repository
// calls (the DataConstants URLs, the news RSS feed, the simulated login), answering from seed.json and from what
// earlier calls changed (kept in memory), in the {"content","errorCode","errorTitle","errorMessage"} envelope.
// The identity page and the card/Bizum payment pages are plain stand-ins. Start: dotnet run --project stubs/TaxAgencyApi
using System.Globalization;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using TaxAgencyApi;
using static TaxAgencyApi.H;

// Serves an ASP.NET Core minimal API whose handlers read and change one JSON tree parsed from
// seed.json, alongside in-memory tables of session tokens, documents, payment procedures and
// recorded e-mails; nothing is written back, so a restart returns to the seed. Sign-in maps a
// random token to a NIF, and Me turns each request's Authorization header back into that
// taxpayer's node. Handlers create documents with AddDoc, and each download rebuilds the PDF from
// the stored text. Payments go from a letter or chosen debts to a procedure, then through the
// account, gateway or cancel endpoints, where Paid marks debts and letters paid.
var builder = WebApplication.CreateBuilder(args);
// A urls value from the command line or configuration takes precedence. Without one, the server
// listens only on loopback port 5080.
if (string.IsNullOrEmpty(builder.Configuration["urls"])) builder.WebHost.UseUrls("http://127.0.0.1:5080");
// Information-level entries, such as the per-request ones, are dropped, so only warnings and
// errors reach the console.
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

// The file is read from the output folder rather than the project folder. The handlers below
// change its arrays and objects in place.
var db = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")));
// Only logout removes an entry. The expiry that SignIn reports is never checked here.
var tokens = new Dictionary<string, string>();                 // session token -> NIF
// AddDoc overwrites an entry whose id already exists.
var docs = new Dictionary<string, Doc>();                      // documents by id
// Entries are found by idPagament (ByPayment) or idBBDD and never removed; only their estat and
// errors change.
var procedures = new List<JsonObject>();                       // payment procedures created
var emails = new List<object>();                               // e-mails asked for (recorded, not sent)
// This is the seed's own array, not a copy, so an appointment booked or cancelled later shows
// through db as well.
var appointments = db["appointments"].AsArray();
int seq = 100;
// All prefixes share one counter, zero-padded to six digits. From 100, Next("CT") gives CT-000101
// and then Next("CP") gives CP-000102.
string Next(string prefix) => $"{prefix}-{++seq:D6}";
// The date is taken once at start-up. A server still running after midnight keeps the old day for
// relative appointment days, free hours and expiry dates.
var today = DateTime.Today;

// The CSV code comes from the id through H.Csv, so the same id always yields the same code.
// Created is the moment of the call, and the PDF later prints it.
Doc AddDoc(string id, string nif, string title, params string[] lines)
{
    var doc = new Doc(id, nif, Csv(id), id + ".pdf", title, lines, DateTime.Now);
    docs[id] = doc;
    return doc;
}
// The stored lines are followed by three added lines: owner NIF, CSV code and creation time.
string Pdf64(Doc d) => Convert.ToBase64String(Pdf(d.Title, [.. d.Lines, $"NIF: {d.Nif}", $"CSV: {d.Csv}", $"Data: {d.Created:dd/MM/yyyy HH:mm}"]));
// Find compares the nif ignoring case, and an unknown NIF gives null.
JsonNode Taxpayer(string nif) => db.Find("taxpayers", "nif", nif);
// A missing part is interpolated as empty. Trim removes only the spaces it leaves at the ends.
string FullName(JsonNode t) => $"{t.Str("nombre")} {t.Str("primerApellido")} {t.Str("segundoApellido")}".Trim();
JsonNode Me(HttpContext c)
{
    // The header must split on spaces into exactly two parts, as in "Bearer abc". The scheme word
    // is not checked, only that the second part is a live token. A missing header splits into one
    // empty part, and callers turn the null into 401.
    var auth = c.Request.Headers.Authorization.ToString().Split(' ');
    return auth.Length == 2 && tokens.TryGetValue(auth[1], out var nif) ? Taxpayer(nif) : null;
}
// Principal plus surcharge, interest and costs, minus what was paid, rounded to cents. For
// example, 100 + 20 + 1.5 + 0 − 50 gives 71.5. Missing fields count as 0 through Num.
double Pending(JsonNode d) => Round(d.Num("importPrincipal") + d.Num("importRecarrec") + d.Num("importInteressos") + d.Num("importCostes") - d.Num("importIngressat"));

// Seed documents: debt notifications and receipts, filed tax documents.
foreach (var d in db.Items("debts"))
{
    // The amount is computed once here and stored. Certificates, procedures and Paid read the
    // stored importPendent, not a fresh Pending.
    d["importPendent"] = Pending(d);
    // Each notification of a debt becomes a document owned by the debtor, under its idPadoct.
    foreach (var n in d.Items("docs"))
        AddDoc(n.Str("idPadoct"), d.Str("nif"), n.Str("titol"), d.Str("concepteTributari"), $"Referència: {d.Str("referenciaOOEE")}", $"Import pendent: {Money(d.Num("importPendent"))} EUR");
    // A debt that already carries a receipt id also gets a payment receipt document under that id.
    if (d.Str("idInternJustificant") is string receipt)
        AddDoc(receipt, d.Str("nif"), "Justificant de pagament", d.Str("concepteTributari"), $"Import pagat: {Money(d.Num("importIngressat"))} EUR");
}
// Filed tax documents are keyed by idPadoc, while debt documents use idPadoct.
foreach (var f in db.Items("filings"))
    foreach (var n in f.Items("docs"))
        AddDoc(n.Str("idPadoc"), f.Str("nif"), n.Str("nomDocument"), f.Str("concepto"), $"Exercici: {f.Str("exercici")}", $"Número de justificant: {f.Str("numJustificante")}", $"Total a ingressar: {Money(f.Num("totalIngressar"))} EUR");

// Appointment days and hours.
DateTime When(JsonNode a) => DateTime.ParseExact(a.Str("when"), "yyyy-MM-ddTHH:mm", Inv);
// Holidays are seed strings compared as yyyy-MM-dd text.
bool Holiday(DateTime d) => db.Items("holidays").Any(h => h.ToString() == d.ToString("yyyy-MM-dd"));
// A seed appointment may give dataHora as "+N HH:mm", meaning N days after today at that time. It
// is rewritten into the "when" field that When parses.
foreach (var a in appointments)
    if (a.Str("dataHora") is string rel && rel.StartsWith('+'))
    {
        // The day count is the text between the plus and the first space. If that day falls on a
        // weekend or holiday, it moves forward. For example, with today a Friday, "+1 09:30"
        // becomes Monday at 09:30.
        var day = today.AddDays(int.Parse(rel[1..rel.IndexOf(' ')]));
        while (day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday || Holiday(day)) day = day.AddDays(1);
        a["when"] = day.ToString("yyyy-MM-dd") + "T" + rel[(rel.IndexOf(' ') + 1)..];
        // Removing dataHora leaves only the when form on the node.
        a.AsObject().Remove("dataHora");
    }
// An office has no free slots today or earlier, at weekends or on holidays. Otherwise a seed hour
// ("HH:mm") is free unless a pending (estat P) appointment at that office starts exactly then.
// Cancelled appointments (estat A) free their slot again.
IEnumerable<string> FreeHours(string office, DateTime day) =>
    day <= today || day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday || Holiday(day) ? [] :
    db.Items("appointmentHours").Select(h => h.ToString())
      .Where(h => !appointments.Any(a => a.Str("idOficina") == office && a.Str("estat") == "P" && When(a) == day.Add(TimeSpan.Parse(h, Inv))));
// The offices table is searched first, so an id present in both tables resolves to the local
// office.
JsonNode Office(string id) => db.Find("offices", "idOficina", id) ?? db.Find("centralOffices", "idOficina", id); // video and phone appointments go to a central office
JsonNode Procedure(string code) => db.Find("procedures", "codigo", code);
// The topic code is compared as exact text against the office's temes list.
bool OfficeHas(JsonNode office, string topic) => office.Items("temes").Any(t => t.ToString() == topic);

// The whole server works one request at a time, so what a call changes stands whole for the next.
var gate = new SemaphoreSlim(1);
// Each request, including slow PDF and QR builds, waits for the previous one to finish. The
// release in finally reopens the gate after an exception as well.
app.Use(async (c, next) => { await gate.WaitAsync(); try { await next(); } finally { gate.Release(); } });

// ---- Config, literals, news
app.MapGet("/gestio-continguts/mobil/versio", () => Ok(db["config"]));
// Both routes return the seed nodes unchanged, and neither needs a sign-in.
app.MapGet("/gestio-continguts/mobil/literals", () => Ok(db["literals"]));
// Builds the news feed as RSS 2.0 with an atom self link.
app.MapGet("/{lang}/rss/index.html", (string lang) =>
{
    // Any casing of ca or es is accepted and then lowered, because the value also picks the
    // per-language text and the site path. Other languages get a bare 404 without the JSON
    // envelope.
    if (!lang.Is("ca") && !lang.Is("es")) return Results.NotFound();
    lang = lang.ToLowerInvariant();
    XNamespace atom = "http://www.w3.org/2005/Atom";
    var site = $"https://tax-agency.example/{lang}";
    var channel = new XElement("channel", new XElement("title", lang == "ca" ? "Notícies" : "Noticias"), new XElement("link", site),
        new XElement("description", lang == "ca" ? "Notícies de l'agència tributària" : "Noticias de la agencia tributaria"),
        new XElement(atom + "link", new XAttribute("href", $"{site}/rss/index.html"), new XAttribute("rel", "self"), new XAttribute("type", "application/rss+xml")));
    // Items are sorted newest first by their date, parsed with its offset. The same date is
    // written as pubDate with a numeric offset, such as +01:00.
    foreach (var n in db.Items("news").OrderByDescending(n => DateTimeOffset.Parse(n.Str("date"), Inv)))
    {
        // Internal items link to a page under the feed's site, and the others to an outside page
        // named by the item id.
        var link = n.Bool("internal") ? $"{site}/noticies/{n.Str("id")}.html" : $"https://www.example.org/{lang}/{n.Str("id")}";
        // Titles and descriptions come from the sub-object named by the language, n[lang].
        channel.Add(new XElement("item", new XElement("title", n[lang].Str("title")), new XElement("link", link), new XElement("guid", link),
            new XElement("description", n[lang].Str("description")),
            new XElement("pubDate", DateTimeOffset.Parse(n.Str("date"), Inv).ToString("ddd, dd MMM yyyy HH:mm:ss zzz", Inv))));
    }
    var rss = new XDocument(new XElement("rss", new XAttribute("version", "2.0"), new XAttribute(XNamespace.Xmlns + "atom", atom), channel));
    return Results.Text(rss.ToString(), "application/rss+xml; charset=utf-8");
});

// ---- Sign-in: the identity page and the simulated login (stand-ins) hand out a session token for a seed taxpayer
JsonObject SignIn(JsonNode t, bool simulated, JsonNode presenter)
{
    // Each sign-in creates a fresh token, and earlier tokens for the same NIF stay valid.
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = t.Str("nif");
    // With no presenter given, the user presents for themself. Only a simulated login made while
    // already signed in passes someone else.
    presenter ??= t;
    var user = new JsonObject
    {
        ["nif"] = t.Str("nif"), ["idPersCens"] = t.Str("idPersCens"), ["nombre"] = t.Str("nombre"), ["NombreCompleto"] = FullName(t),
        ["apellido1"] = t.Str("primerApellido"), ["apellido2"] = t.Str("segundoApellido"), ["rol"] = "CIUTADA", ["codiTipusPersona"] = "F",
        ["email"] = t.Str("email"), ["fechaUltimaConexion"] = DateTime.Now.ToString("s"), ["fechaCreacion"] = "2020-01-01T00:00:00", ["indActivo"] = true,
        ["accessMode"] = simulated ? "SIMULAT" : "IDENTITAT", ["accessToken"] = token, ["method"] = "IDCATMOBIL", ["assuranceLevel"] = "SUBSTANTIAL",
        ["identifierType"] = "NIF", ["nifPresentador"] = presenter.Str("nif"), ["nombrePresentador"] = FullName(presenter),
        ["indUsuarioSimulado"] = simulated, ["environment"] = "STUB", ["esEmpleadoPublico"] = false, ["esJuridico"] = false, ["esAtesa"] = false, ["es012"] = false
    };
    // The token is returned twice: bare in usuario.accessToken, and with the Bearer scheme in
    // tokenJwt, which is the form Me expects in the header.
    return new JsonObject { ["usuario"] = user, ["tokenJwt"] = "Bearer " + token, ["tokenExpiration"] = DateTime.Now.AddHours(8).ToString("s") };
}
IResult IdentityPage(string nif)
{
    // Without a nif query value, the first seed taxpayer is signed in.
    var t = nif == null ? db["taxpayers"][0] : Taxpayer(nif);
    // An unknown NIF gets an HTML 404 page instead of the JSON envelope.
    if (t == null) return Results.Content("<html><body><p>NIF desconegut</p></body></html>", "text/html; charset=utf-8", null, 404);
    // The result is wrapped under content to match the envelope's shape. The shared options keep
    // property names as written and leave accented letters unescaped.
    var json = new JsonObject { ["content"] = SignIn(t, false, null) }.ToJsonString(Json);
    // The app reads the JSON from the first brace up to </pre>, so nothing before it may hold a brace.
    return Results.Content($"<html><head><title>Identitat (stand-in)</title></head><body><p>Identificat: {FullName(t)}</p><pre>{json}</pre></body></html>", "text/html; charset=utf-8");
}
// Both identity routes serve the same page and record accessMode IDENTITAT. Only the POST below
// marks a session as simulated.
app.MapGet("/identity/login", (string nif) => IdentityPage(nif));
app.MapGet("/identity/simulate", (string nif) => IdentityPage(nif));
app.MapPost("/seguretat-privat/login-simulat", async (HttpContext c) =>
{
    var body = await Body(c.Request);
    // An unknown nifUser gets 404. A caller who already holds a token becomes the presenter of the
    // new session.
    var t = Taxpayer(body.Str("nifUser"));
    return t == null ? Err(404) : Ok(SignIn(t, true, Me(c)));
});
app.MapPost("/seguretat-privat/logout", (HttpContext c) =>
{
    if (Me(c) == null) return Err(401);
    // The token is the second part of the header, which Me has just confirmed is present.
    tokens.Remove(c.Request.Headers.Authorization.ToString().Split(' ')[1]);
    return Ok("OK");
});

// ---- My data, contact data, electronic notification
JsonObject Notification(JsonNode t) => new() { ["telefono"] = t.Str("telefono"), ["email"] = t.Str("email"), ["esMovil"] = t.Str("telefono")?.StartsWith('6') == true || t.Str("telefono")?.StartsWith('7') == true };
// direccionNotificacion falls back to the fiscal address, while showDireccionNotificacion tells
// whether a separate one exists. DeepClone is needed because a seed node already has a parent and
// cannot be placed into another object.
app.MapGet("/contribuent/user-info", (HttpContext c) => Me(c) is not JsonNode t ? Err(401) : Ok(new JsonObject
{
    ["nif"] = t.Str("nif"), ["nombreCompleto"] = FullName(t), ["nombre"] = t.Str("nombre"), ["primerApellido"] = t.Str("primerApellido"), ["segundoApellido"] = t.Str("segundoApellido"),
    ["direccionFiscal"] = t["direccionFiscal"].DeepClone(), ["direccionNotificacion"] = (t["direccionNotificacion"] ?? t["direccionFiscal"]).DeepClone(),
    ["notificacionElectronica"] = Notification(t), ["notificacionCO2"] = Notification(t), ["notificacionNEGeneral"] = Notification(t),
    ["showDireccionNotificacion"] = t["direccionNotificacion"] != null, ["ShowNE"] = t.Bool("notificacioElectronica")
}));
app.MapGet("/contribuent/mobil/v1/te-notificacio-electronica", (HttpContext c) => Me(c) is not JsonNode t ? Err(401) :
    Ok(new { tipo = t.Str("tipo"), notificacioElectronica = t.Bool("notificacioElectronica") }));
// The avisos flag is returned under the same notificacioElectronica name that the previous route
// uses for its own flag.
app.MapGet("/contribuent/mobil/v1/te-avis", (HttpContext c) => Me(c) is not JsonNode t ? Err(401) :
    Ok(new { tipo = t.Str("tipo"), notificacioElectronica = t.Bool("avisos") }));
app.MapGet("/contribuent/dades/te-popup/{minutes:int}", (HttpContext c, int minutes) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    // contactConfirmed is either "-N", counted in days from today at midnight, or a date text.
    // "-30" gives today minus 30 days.
    var confirmed = t.Str("contactConfirmed") is string s ? s.StartsWith('-') ? today.AddDays(int.Parse(s)) : DateTime.Parse(s, Inv) : (DateTime?)null; // "-N": N days ago
    // The popup is due when the contact was never confirmed, or was confirmed longer ago than the
    // given minutes. For example, "-2" with minutes 1440 is two days against one, so it is due.
    // Having a date, it also counts as a reminder.
    bool due = confirmed == null || DateTime.Now - confirmed.Value > TimeSpan.FromMinutes(minutes);
    return Ok(new { tepopup = due, emails = new[] { t.Str("email") }, mobils = new[] { t.Str("telefono") }, esRecordatori = due && confirmed != null });
});
app.MapPost("/contribuent/mobil/v1/dades/tramitacio", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    string email = b.Str("email"), phone = b.Str("mobil");
    // The request gets 400 unless RGPD is accepted, the e-mail has an @, and the trimmed mobile
    // has 9 to 15 characters. A missing mobile fails the length pattern as well.
    if (!b.Bool("aceptaRGPD") || string.IsNullOrWhiteSpace(email) || !email.Contains('@') || phone?.Trim().Length is not (>= 9 and <= 15)) return Err(400);
    // The taxpayer node changes in place, so user-info and te-popup see the new data. With
    // contactConfirmed set to now, the popup stops being due.
    t["email"] = email.Trim(); t["telefono"] = phone.Trim();
    t["notificacioElectronica"] = b.Bool("canalElectronic"); t["avisos"] = b.Bool("avisos");
    t["contactConfirmed"] = DateTime.Now.ToString("s");
    // Each change issues a new receipt document, which shows the e-mail and mobile as they were
    // sent, before trimming.
    var doc = AddDoc(Next("DOC-DC"), t.Str("nif"), "Justificant de dades de contacte", $"Correu electrònic: {email}", $"Mòbil: {phone}",
        $"Canal electrònic: {(b.Bool("canalElectronic") ? "sí" : "no")}", $"Avisos: {(b.Bool("avisos") ? "sí" : "no")}");
    return Ok(new { idDoc = doc.Id, csv = doc.Csv, tipus = "DADES_CONTACTE" });
});

// ---- Postal address
JsonNode Municipality(string id) => db.Find("municipalities", "id", id);
// Normalizes an address without storing it. The municipality must exist, or the answer is 404.
app.MapPost("/contribuent/mobil/v1/adreca", async (HttpContext c) =>
{
    if (Me(c) == null) return Err(401);
    var b = await Body(c.Request);
    var muni = Municipality(b.Str("codMunicipiHomoge"));
    if (muni == null) return Err(404);
    var road = db.Find("roadTypes", "id", b.Str("codTviaHomoge"));
    var num = db.Find("numTypes", "id", b.Str("codTnumHomoge"));
    var cp = b.Str("cp");
    // Each of these gives 400: a province that differs from the municipality's, an unknown road
    // type, a blank street, or a postal code that is not among the municipality's codes. A missing
    // postal code is allowed.
    if ((b.Str("codProvinciaHomoge") is string p && p != muni.Str("provincia")) || road == null || string.IsNullOrWhiteSpace(b.Str("via"))
        || (!string.IsNullOrEmpty(cp) && !muni.Items("zips").Any(z => z.ToString() == cp))) return Err(400);
    var province = db.Find("provinces", "id", muni.Str("provincia"));
    // The same id is also returned as idAdrecCens, which the tramitacio call below can send back.
    var id = Next("AD");
    // The street is upper-cased with Catalan casing rules. A missing postal code takes the
    // municipality's first one. The INE province code is padded to two digits, so "8" becomes
    // "08".
    return Ok(new
    {
        id, provincia = province.Str("label"), municipi = muni.Str("label"), localitat = muni.Str("label"), tvia = road.Str("label"),
        via = b.Str("via").Trim().ToUpper(CultureInfo.GetCultureInfo("ca-ES")), tnum = num?.Str("label"), num = b.Str("num"), qualnum = "", pis = "", bloc = "", portal = "",
        escala = "", porta = "", compl = b.Str("compl") ?? "", cp = string.IsNullOrEmpty(cp) ? muni.Items("zips").First().ToString() : cp,
        codPaisHomoge = "724", codProvinciaHomoge = muni.Str("provincia"), codMunicipiHomoge = muni.Str("id"), codTviaHomoge = road.Str("id"), codTnumHomoge = num?.Str("id"),
        codPaisIne = "724", codProvinciaIne = muni.Str("provincia").PadLeft(2, '0'), codMunicipiIne = muni.Str("id"), comaut = "Catalunya", codComaut = "09",
        comarca = muni.Str("comarca"), codComarca = muni.Str("codComarca"), longitud = muni.Str("longitud"), latitud = muni.Str("latitud"),
        utmx = "", utmy = "", fiab = "1", cert = "S", flag = "N", idAdrecCens = id
    });
});
app.MapPost("/contribuent/mobil/v1/adreca/tramitacio", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    if (string.IsNullOrWhiteSpace(b.Str("direccio")) || string.IsNullOrWhiteSpace(b.Str("municipi"))) return Err(400);
    // Only the non-blank floor parts are joined. For example, escala empty, pis 3 and porta 2 give
    // the line "Carrer Major 5, 3 2".
    var floor = string.Join(" ", new[] { b.Str("escala"), b.Str("pis"), b.Str("porta") }.Where(s => !string.IsNullOrWhiteSpace(s)));
    var line = $"{b.Str("tipusVia")} {b.Str("direccio")} {b.Str("num")}".Trim() + (floor.Length > 0 ? ", " + floor : "");
    // This replaces any earlier notification address. A missing idAdrecCens gets a fresh AD id.
    t["direccionNotificacion"] = new JsonObject
    {
        ["idAdress"] = b.Str("idAdrecCens") ?? Next("AD"), ["viaYPortalYPisoYLetra"] = line, ["cpYMunicipio"] = $"{b.Str("codPostal")} {b.Str("municipi")}".Trim(),
        ["provincia"] = b.Str("provincia"), ["pais"] = b.Str("pais") ?? "Espanya", ["direNoConsolidat"] = true
    };
    var doc = AddDoc(Next("DOC-AD"), t.Str("nif"), "Justificant de canvi d'adreça", $"Nova adreça de notificació: {line}", $"{b.Str("codPostal")} {b.Str("municipi")} ({b.Str("provincia")})");
    // The receipt id is kept so the e-mail route below knows which document to record. Only the
    // latest change is remembered.
    t["lastAddressDoc"] = doc.Id;
    return Ok(new { idDoc = doc.Id, csv = doc.Csv, tipus = "ADRECA" });
});
app.MapPost("/contribuent/mobil/v1/adreca/tramitacio/enviament-correu/{email}", (HttpContext c, string email) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    if (!email.Contains('@')) return Err(400);
    // The answer is 404 until an address change has been filed in this server run.
    if (t.Str("lastAddressDoc") is not string id) return Err(404);
    emails.Add(new { to = email, nif = t.Str("nif"), documents = new[] { id }, at = DateTime.Now });
    return Ok(true);
});

// ---- Reference data
app.MapGet("/dades-referencia/mobil/paisos", () => Ok(db["countries"][0].Without("provinces")));
// Each province id listed for the country is looked up in the provinces table. An id missing from
// it comes back as null.
app.MapGet("/dades-referencia/paisos/{id}/provinci", (string id) => db.Find("countries", "id", id) is not JsonNode country ? Err(404) :
    Ok(country.Items("provinces").Select(p => db.Find("provinces", "id", p.ToString()))));
// Municipalities are matched to the province id as exact text.
app.MapGet("/dades-referencia/provinci/{id}/municipi", (string id) => db.Find("provinces", "id", id) == null ? Err(404) :
    Ok(db.Items("municipalities").Where(m => m.Str("provincia") == id).Select(m => new { id = m.Str("id"), label = m.Str("label") })));
app.MapGet("/dades-referencia/municipi/{id}/codi-postal", (string id) => Municipality(id) is not JsonNode m ? Err(404) :
    Ok(m.Items("zips").Select(z => new { id = z.ToString(), label = z.ToString() })));
app.MapGet("/dades-referencia/mobil/tipus-via", () => Ok(db["roadTypes"]));
app.MapGet("/dades-referencia/mobil/tipus-numeracio", () => Ok(db["numTypes"]));

// ---- Taxes filed
app.MapGet("/dades-referencia/impost", (HttpContext c) => Me(c) == null ? Err(401) : Ok(db["taxCodes"]));
app.MapGet("/dades-referencia/estat-presentacio", (HttpContext c) => Me(c) == null ? Err(401) : Ok(db["taxStatuses"]));
app.MapGet("/dades-referencia/periode", (HttpContext c) => Me(c) == null ? Err(401) : Ok(db["taxPeriods"]));
app.MapGet("/dades-referencia/oficina", (HttpContext c) => Me(c) == null ? Err(401) :
    Ok(db.Items("offices").Select(o => new { id = o.Str("idOficina"), label = o.Str("nomOficina") })));
// years of 0 or less keeps every filing. Otherwise only exercises after the current year minus
// years are kept, so 2 keeps this year and last. Filings are ordered by fechaPresentacion compared
// as text, latest first.
IEnumerable<JsonNode> Filings(JsonNode t, int years) => db.Items("filings")
    .Where(f => f.Str("nif") == t.Str("nif") && (years <= 0 || int.Parse(f.Str("exercici")) > today.Year - years))
    .OrderByDescending(f => f.Str("fechaPresentacion"));
object Person(JsonNode t) => new { nif = t.Str("nif"), nom = FullName(t) };
// Returns each distinct (exercise, tax code) pair once. Without periodo, all years are included.
app.MapGet("/area-privada/meva-situacio/total-impostos", (HttpContext c, int? periodo) => Me(c) is not JsonNode t ? Err(401) :
    Ok(Filings(t, periodo ?? 0).Select(f => (f.Str("exercici"), f.Str("codiImpost"))).Distinct().Select(p => new { exercici = p.Item1, codiImpost = p.Item2 })));
app.MapPost("/area-privada/mobil/meva-situacio/imposts", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    var filter = b["filter"];
    string tax = filter.Str("codiImpost"), year = filter.Str("exercici");
    // An unknown tax code gets 404, while an empty one matches every tax.
    if (!string.IsNullOrEmpty(tax) && db.Find("taxCodes", "id", tax) == null) return Err(404);
    // A missing filter or field reads as null or 0 through Str and Num, and so filters nothing.
    var found = Filings(t, (int)filter.Num("periodo")).Where(f => (string.IsNullOrEmpty(tax) || f.Str("codiImpost") == tax) && (string.IsNullOrEmpty(year) || f.Str("exercici") == year)).ToList();
    // first items are skipped and rows are taken, 10 when rows is 0 or missing. For example, 25
    // matches with first 20 and rows 10 give a page of 5, with total 25 and size 5.
    int first = (int)b["options"].Num("first"), rows = (int)b["options"].Num("rows");
    var page = found.Skip(first).Take(rows > 0 ? rows : 10).Select(f => new
    {
        concepto = f.Str("concepto"), codigoConcepto = f.Str("codigoConcepto"), ejercicio = f.Str("exercici"), origen = f.Str("origen"),
        fechaPresentacion = f.Str("fechaPresentacion"), fechaMeritacion = f.Str("fechaMeritacion"), periodo = f.Str("periodo"), numJustificante = f.Str("numJustificante"),
        numJustificanteCompl = (string)null, tramite = f.Str("tramite"), codigoTramite = f.Str("codigoTramite"), estado = f.Str("estado"), codiAgrupador = f.Str("codiAgrupador"),
        presentador = Person(t), idDetallEntitat = f.Str("idDetallEntitat"), totalIngressar = f.Num("totalIngressar")
    }).ToList();
    return Ok(new { results = page, total = found.Count, size = page.Count });
});
app.MapGet("/area-privada/mobil/meva-situacio/autoliquidacio/{id}", (HttpContext c, string id) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    // Another taxpayer's filing id gets the same 404 as an unknown id.
    var f = db.Items("filings").FirstOrDefault(f => f.Str("idDetallEntitat") == id && f.Str("nif") == t.Str("nif"));
    if (f == null) return Err(404);
    return Ok(new
    {
        idDetallEntitat = id, numJustificant = f.Str("numJustificante"), numJustificantCompl = (string)null, idDetallEntitatCompl = (string)null,
        dataPresentacio = f.Str("fechaPresentacion"), dataMeritacio = f.Str("fechaMeritacion"), numExpedient = f.Str("numExpedient"), codiPeriode = f.Str("periodo"),
        codiOficinaPresentacio = f.Str("codiOficinaPresentacio"), codiOficinaCompetent = f.Str("codiOficinaCompetent"), codiModelOrig = f.Str("codiImpost"),
        marcaComplementaria = "NO", exercici = f.Str("exercici"), codiEstatAutoliquidacio = f.Str("estado"), codiImpost = f.Str("codiImpost"),
        totalIngressar = f.Num("totalIngressar"), codiCanalPresentacio = f.Str("codiCanalPresentacio"), codiTarifa = f.Str("codiTarifa"), codiTarifaOrig = f.Str("codiTarifa"),
        noSubjecta = "N", complementariValidat = "N", presentador = Person(t), subjectePassiu = new[] { Person(t) },
        documentsRelacionats = f.Items("docs").Select(d => new
        {
            dataGeneracio = d.Str("dataGeneracio"), nomDocument = d.Str("nomDocument"), idGestorPadoc = d.Str("idPadoc"), idPadoc = d.Str("idPadoc"),
            codTipusDocument = d.Str("codTipusDocument"), tipusDocument = d.Str("tipusDocument"), dataAlta = d.Str("dataGeneracio"), dataModificacio = d.Str("dataGeneracio")
        })
    });
});

// ---- Documents
Doc Owned(string id, string nif) => docs.TryGetValue(id, out var d) && d.Nif.Is(nif) ? d : null;
// Both download shapes require the document to belong to the caller, with NIFs compared ignoring
// case and outer spaces.
app.MapGet("/documents/v2/{id}", (HttpContext c, string id) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    if (Owned(id, t.Str("nif")) is not Doc d) return Err(404);
    return Ok(new { idPadoct = d.Id, format = "application/pdf", nomFormat = "PDF", nom = d.Name, createdOn = d.Created.ToString("s"), creatorNif = d.Nif, error = false, base64File = Pdf64(d) });
});
app.MapGet("/documents/mobil/v1/{id}", (HttpContext c, string id) =>
    Me(c) is not JsonNode t ? Err(401) : Owned(id, t.Str("nif")) is not Doc d ? Err(404) : Ok(new { nom = d.Name, base64File = Pdf64(d) }));
// This route needs no token; the id and the owner's NIF are enough.
app.MapGet("/documents/public/mobil/v1/{id}/propietari/{nif}", (string id, string nif) =>
    Owned(id, nif) is not Doc d ? Err(404) : Ok(new { nom = d.Name, base64File = Pdf64(d) }));
// The lookup is by CSV code alone, ignoring case, and the PDF comes back under contingut instead
// of base64File.
app.MapGet("/documents/public/mobil/v1/csv/{csv}", (string csv) =>
    docs.Values.FirstOrDefault(d => d.Csv.Is(csv)) is not Doc d ? Err(404) : Ok(new { nom = d.Name, contingut = Pdf64(d) }));
app.MapPost("/documents/v2/correu-electronic", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    var csvs = b.Items("listDocumentsCsv").Select(n => n.ToString()).ToList();
    if (b.Str("email")?.Contains('@') != true || csvs.Count == 0) return Err(400);
    // Every CSV must name a document of the caller, or the answer is 404. Nothing is sent; the
    // request is only added to emails.
    if (csvs.Any(csv => !docs.Values.Any(d => d.Csv.Is(csv) && d.Nif.Is(t.Str("nif"))))) return Err(404);
    emails.Add(new { to = b.Str("email"), nif = t.Str("nif"), documents = csvs, at = DateTime.Now });
    return Ok(true);
});

// ---- Certificates
string Lang(string language) => language.Is("ca") ? "ca" : language.Is("es") ? "es" : null;
// Labels come from the field named by the language, ca or es in any casing. Any other value gets
// 400.
app.MapGet("/dades-referencia/tipus-certificat", (HttpContext c, string language) => Me(c) == null ? Err(401) : Lang(language) is not string l ? Err(400) :
    Ok(db.Items("certificateTypes").Select(n => new { id = n.Str("id"), label = n.Str(l) })));
app.MapGet("/dades-referencia/idiomes", (HttpContext c, string language) => Me(c) == null ? Err(401) : Lang(language) is not string l ? Err(400) :
    Ok(db.Items("certificateLanguages").Select(n => new { id = n.Str("id"), label = n.Str(l) })));
app.MapPost("/contribuent/mobil/v1/certificate-deute", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    var type = db.Find("certificateTypes", "id", b.Str("codiCertificat"));
    var lang = Lang(b.Str("idioma"));
    if (type == null || lang == null) return Err(400);
    // Only the caller's NO_PAGAT debts count, using their stored importPendent.
    var pending = db.Items("debts").Where(d => d.Str("nif") == t.Str("nif") && d.Str("estatDeute") == "NO_PAGAT").ToList();
    double total = Round(pending.Sum(d => d.Num("importPendent")));
    var lines = new List<string> { $"Titular: {FullName(t)}", $"Deutes pendents: {pending.Count}", $"Import total pendent: {Money(total)} EUR" };
    lines.AddRange(pending.Select(d => $"- {d.Str("concepteTributari")}: {Money(d.Num("importPendent"))} EUR"));
    var doc = AddDoc(Next("DOC-CERT"), t.Str("nif"), type.Str(lang), [.. lines]);
    // resposta is 1 when nothing is owed and 0 otherwise. For example, pending amounts of 12.5 and
    // 30 give importTotal 42.5 and resposta 0. The certificate expires three months after today.
    return Ok(new { dataCaducitat = today.AddMonths(3).ToString("dd/MM/yyyy"), csv = doc.Csv, document = Pdf64(doc), formatDocument = "PDF", importTotal = total, resposta = pending.Count == 0 ? 1 : 0 });
});

// ---- Offices and appointments
app.MapGet("/cita-previa/oficines", () => Ok(db.Items("offices").Select(o => o.Without("temes"))));
app.MapGet("/cita-previa/mobil/v1/temes", () => Ok(db["procedures"]));
// Lists the offices whose temes include the topic. An unknown topic gets 404.
app.MapGet("/cita-previa/mobil/v1/oficines/{procedure}", (string procedure) => Procedure(procedure) == null ? Err(404) :
    Ok(db.Items("offices").Where(o => OfficeHas(o, procedure)).Select(o => new { id = o.Str("idOficina"), label = o.Str("nomOficina") })));
// Office resolves central offices too, so video and phone bookings find theirs. The topic must
// offer the channel (P in person, V video, T phone) with the flag "S". A month outside 1 to 12, or
// a year below 2000, gets 400.
app.MapGet("/cita-previa/mobil/v1/oficines/{office}/temes/{topic}/tipus/{type}/dies", (string office, string topic, string type, int any, int mes) =>
{
    var o = Office(office);
    var p = Procedure(topic);
    if (o == null || p == null || !OfficeHas(o, topic)) return Err(404);
    var channel = type switch { "P" => "tieneAtencionPres", "V" => "tieneAtencionVideo", "T" => "tieneAtencionTelef", _ => null };
    if (channel == null || p.Str(channel) != "S" || mes is < 1 or > 12 || any < 2000) return Err(400);
    return Ok(Enumerable.Range(1, DateTime.DaysInMonth(any, mes)).Select(n =>
    {
        var day = new DateTime(any, mes, n);
        // Days are marked D for Sunday, S for Saturday, F for a holiday, O when a slot is free and
        // N otherwise. Since FreeHours has no slots for today or earlier, past weekdays show N.
        var kind = day.DayOfWeek == DayOfWeek.Sunday ? "D" : day.DayOfWeek == DayOfWeek.Saturday ? "S" : Holiday(day) ? "F" : FreeHours(office, day).Any() ? "O" : "N";
        return new { numDia = n, tipusDia = kind };
    }));
});
app.MapGet("/cita-previa/mobil/v1/oficines/{office}/temes/{topic}/hores", (string office, string topic, string dataDemanada) =>
{
    if (Office(office) is not JsonNode o || !OfficeHas(o, topic)) return Err(404);
    // dataDemanada must be in dd/MM/yyyy form, or the answer is 400.
    if (!DateTime.TryParseExact(dataDemanada, "dd/MM/yyyy", Inv, DateTimeStyles.None, out var day)) return Err(400);
    // Each free hour comes back as "dd/MM/yyyy HH:mm", the form the booking route expects in
    // dataHora. idSequencia is the day of the year times 100 plus the office's index in offices,
    // or −1 for a central office. Day 45 at index 2 gives 4502.
    return Ok(new
    {
        codiError = 0, idSequencia = day.DayOfYear * 100 + db.Items("offices").ToList().IndexOf(o),
        horesLliures = FreeHours(office, day).Select(h => new { id = $"{day:dd/MM/yyyy} {h}", label = $"{day:dd/MM/yyyy} {h}" })
    });
});
// Booking needs no token, so the NIF and name come from the body.
app.MapPost("/cita-previa/cita", async (HttpContext c) =>
{
    var b = await Body(c.Request);
    var o = Office(b.Str("idOficina"));
    if (o == null || Procedure(b.Str("codTema")) == null || !OfficeHas(o, b.Str("codTema"))) return Err(404);
    if (!DateTime.TryParseExact(b.Str("dataHora"), "dd/MM/yyyy HH:mm", Inv, DateTimeStyles.None, out var when)
        || string.IsNullOrWhiteSpace(b.Str("idFiscal")) || string.IsNullOrWhiteSpace(b.Str("nombre"))) return Err(400);
    // The answer is 409 when the slot is not free: taken, in the past, or on a weekend or holiday.
    if (!FreeHours(o.Str("idOficina"), when.Date).Contains(when.ToString("HH:mm"))) return Err(409);
    // The NIF is stored trimmed and upper-cased. The table number cycles from 1 to 6 with the
    // office's appointments counted before this one: 7 earlier ones give Taula 2.
    var a = new JsonObject
    {
        ["idCita"] = Next("CT"), ["idCarpeta"] = Next("CP"), ["nif"] = b.Str("idFiscal").Trim().ToUpperInvariant(), ["nomComplet"] = b.Str("nombre"),
        ["email"] = b.Str("EMail"), ["telefon"] = b.Str("movil"), ["idOficina"] = o.Str("idOficina"), ["codTema"] = b.Str("codTema"),
        ["tipusCita"] = b.Str("tipusCita"), ["when"] = when.ToString("yyyy-MM-ddTHH:mm"), ["estat"] = "P",
        ["descMesa"] = $"Taula {appointments.Count(x => x.Str("idOficina") == o.Str("idOficina")) % 6 + 1}",
        ["descripcionTramite"] = b.Str("descripcionTramite"), ["codiCsv"] = b.Str("codiCsv"), ["numProtocol"] = b.Str("numProtocol"),
        ["dataDocNotarial"] = b.Str("dataDocNotarial"), ["notari"] = b.Str("notari"), ["notariNoCatalunya"] = b.Str("notariNoCatalunya"),
        ["municipi"] = b.Str("municipi"), ["provincia"] = b.Str("provincia")
    };
    // Adding to the seed array makes FreeHours treat the slot as taken at once.
    appointments.Add(a);
    return Ok(new { codiError = 0, descMesa = a.Str("descMesa"), idCita = a.Str("idCita"), idCarpeta = a.Str("idCarpeta") });
});
app.MapPost("/cita-previa/notaris", async (HttpContext c) =>
{
    var b = await Body(c.Request);
    // The municipality must exist and belong to the given province, or the answer is 404. The date
    // is only checked for form.
    if (Municipality(b.Str("idMunicipi")) is not JsonNode m || m.Str("provincia") != b.Str("idProv")) return Err(404);
    if (!DateTime.TryParseExact(b.Str("date"), "yyyyMMdd", Inv, DateTimeStyles.None, out _)) return Err(400);
    return Ok(new
    {
        idProvinciaGaudi = b.Str("idProv"), idMunicipilne = b.Str("idMunicipi"),
        notaris = db.Items("notaries").Where(n => n.Str("municipi") == m.Str("id")).Select(n => new { id = n.Str("id"), label = n.Str("label") })
    });
});
// Matches the id exactly and the NIF ignoring case and outer spaces.
JsonNode Appointment(string id, string nif) => appointments.FirstOrDefault(a => a.Str("idCita") == id && a.Str("nif").Is(nif));
// Accepts three date forms and writes any of them as yyyy-MM-dd. Anything else gives null.
string NotaryDate(string s) => DateTime.TryParseExact(s, ["dd/MM/yyyy", "yyyyMMdd", "yyyy-MM-dd"], Inv, DateTimeStyles.None, out var d) ? d.ToString("yyyy-MM-dd") : null;
app.MapPost("/secured/cita-previa/mobile/v1/llistat", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    // A date that is missing or not in yyyyMMdd form applies no lower bound.
    DateTime? from = DateTime.TryParseExact(b.Str("date"), "yyyyMMdd", Inv, DateTimeStyles.None, out var f) ? f : null;
    // Returns the caller's appointments, optionally filtered by state, from the start date on, in
    // time order.
    return Ok(appointments.Where(a => a.Str("nif").Is(t.Str("nif")) && (string.IsNullOrEmpty(b.Str("estat")) || a.Str("estat") == b.Str("estat")) && (from == null || When(a) >= from))
        .OrderBy(When).Select(a =>
        {
            var o = Office(a.Str("idOficina"));
            var notary = db.Find("notaries", "id", a.Str("notari"));
            var muni = Municipality(a.Str("municipi"));
            var province = db.Find("provinces", "id", a.Str("provincia"));
            // horaInicioCita adds seconds to the stored when. The notary label is split at its
            // first space into the first name and the surnames.
            return new
            {
                centreOficina = o.Str("nomOficina"), codPostal = o.Str("codiPostal"), descrTeci = a.Str("codTema"), direcOficina = o.Str("adreca"), estatCita = a.Str("estat"),
                horaInicioCita = a.Str("when") + ":00", idCarpetaCita = a.Str("idCarpeta"), idCita = a.Str("idCita"), latitudOficina = o.Str("latitud"), longitudOficina = o.Str("longitud"),
                poblacioOficina = o.Str("municipi"), telefonOficina = o.Str("telefon"), tipusCita = a.Str("tipusCita"), fechaDocNotarial = NotaryDate(a.Str("dataDocNotarial")),
                apellidosNotariDocNotarial = notary?.Str("label").Split(' ', 2)[1], nomNotariDocNotarial = notary?.Str("label").Split(' ', 2)[0],
                nomMunicipioDocNotarial = muni?.Str("label").ToUpperInvariant(), nomProvinciaDocNotarial = province?.Str("label").ToUpperInvariant(),
                numProtocolDocNotarial = string.IsNullOrEmpty(a.Str("numProtocol")) ? null : a.Str("numProtocol"),
                EsNotariForaCatalunya = a.Str("notariNoCatalunya") == "S" ? "true" : "false"
            };
        }));
});
app.MapGet("/secured/cita-previa/mobile/v1/cita/{id}", (HttpContext c, string id, string idDocument) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    // The caller's NIF is tried first, then the idDocument query value. A signed-in user can
    // therefore open an appointment booked under a NIF they supply.
    if ((Appointment(id, t.Str("nif")) ?? Appointment(id, idDocument)) is not JsonNode a) return Err(404);
    var o = Office(a.Str("idOficina"));
    var p = Procedure(a.Str("codTema"));
    return Ok(new
    {
        codPostal = o.Str("codiPostal"), data = When(a).ToString("dd/MM/yyyy"), descMesa = a.Str("descMesa"), descOficina = o.Str("nomOficina"), descTema = p.Str("descripcion"),
        direccio = o.Str("adreca"), email = a.Str("email"), hora = When(a).ToString("HH:mm"), idCita = id, municipi = o.Str("municipi"), nif = a.Str("nif"),
        nomComplet = a.Str("nomComplet"), telefon = a.Str("telefon"), telefonOfic = o.Str("telefon"), texteDocumentacioAportar = p.Str("textCompetencia"),
        descripcionTramite = a.Str("descripcionTramite"), codiCsv = a.Str("codiCsv"), usuari = true
    });
});
app.MapGet("/cita-previa/mobil/v1/cita/{id}/qr", (HttpContext c, string id) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    if (Appointment(id, t.Str("nif")) is not JsonNode a) return Err(404);
    // The QR encodes id, NIF, office and time joined by "|" and comes back as a base64 PNG.
    return Ok(new { codi_retorn = "0", QR = Convert.ToBase64String(QrPng($"{a.Str("idCita")}|{a.Str("nif")}|{a.Str("idOficina")}|{a.Str("when")}")) });
});
app.MapPut("/cita-previa/mobil/v1/cita/{id}", async (HttpContext c, string id) =>
{
    var b = await Body(c.Request);
    // Cancelling needs no token, but the body's nif must own the appointment. An idCita in the
    // body, if present, must match the path.
    if ((b.Str("idCita") is string bodyId && bodyId != id) || Appointment(id, b.Str("nif")) is not JsonNode a) return Err(404);
    // Only a pending appointment can be cancelled, so a second cancel gets 409. Estat A frees the
    // slot for FreeHours.
    if (a.Str("estat") != "P") return Err(409);
    a["estat"] = "A";
    return Ok(id);
});
app.MapPost("/cita-previa/mobil/v1/cita/{id}/justificant", async (HttpContext c, string id) =>
{
    var b = await Body(c.Request);
    if (Appointment(id, b.Str("nif")) is not JsonNode a) return Err(404);
    var o = Office(a.Str("idOficina"));
    // The receipt is made once per appointment under DOC-<id> and reused on later calls.
    var doc = docs.GetValueOrDefault("DOC-" + id) ?? AddDoc("DOC-" + id, a.Str("nif"), "Justificant de cita prèvia", $"Cita: {id}", $"Oficina: {o.Str("nomOficina")}, {o.Str("adreca")}",
        $"Dia i hora: {When(a):dd/MM/yyyy HH:mm}", $"Tràmit: {Procedure(a.Str("codTema")).Str("descripcion")}", $"Persona: {a.Str("nomComplet")}");
    return Ok(new { idPadoct = doc.Id, base64File = Pdf64(doc) });
});

// ---- Debts
app.MapPost("/pagament-liquidacions/mobil/deutes-executiva", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var b = await Body(c.Request);
    var opts = b["options"];
    // filtrarPendents true lists unpaid debts. False or missing lists paid ones.
    var state = b["filter"].Bool("filtrarPendents") == true ? "NO_PAGAT" : "PAGAT";
    var found = db.Items("debts").Where(d => d.Str("nif") == t.Str("nif") && d.Str("estatDeute") == state);
    var sortField = opts.Str("sortField") ?? "codDeute";
    // Sorting is numeric on the chosen field, codDeute by default, and a negative sortOrder
    // reverses it. Non-numeric fields read as 0, and the stable sort then keeps seed order.
    found = opts.Num("sortOrder") < 0 ? found.OrderByDescending(d => d.Num(sortField)) : found.OrderBy(d => d.Num(sortField));
    var all = found.ToList();
    int rows = (int)opts.Num("rows");
    // The returned copies leave out nif and docs, and paging works as for filings: 10 rows when
    // rows is missing.
    var page = all.Skip((int)opts.Num("first")).Take(rows > 0 ? rows : 10).Select(d => d.Without("nif", "docs")).ToList();
    return Ok(new { results = page, total = all.Count, size = page.Count });
});
app.MapGet("/pagament-liquidacions/web/liquidacions/{idLiex}/documents", (HttpContext c, string idLiex) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var debt = db.Items("debts").FirstOrDefault(d => d.Str("idLiex") == idLiex && d.Str("nif") == t.Str("nif"));
    if (debt == null) return Err(404);
    // Returns every notification of a debt owned by the caller, with its CSV and PDF.
    return Ok(debt.Items("docs").Select(n => docs[n.Str("idPadoct")]).Select(d => new { base64 = Pdf64(d), codTipi = "NOTIF", csv = d.Csv, idPadoct = d.Id }));
});

// ---- Payments: payment letters, procedures, payment methods, account payment, card/Bizum gateway (stand-in pages)
// A receipt (Gaudi) letter is found by NIF and receipt number, an Espriu one by identifier and reference.
JsonNode Letter(JsonNode b) => !string.IsNullOrEmpty(b.Str("numJustificant"))
    ? db.Items("paymentLetters").FirstOrDefault(l => l.Str("numJustificant") == b.Str("numJustificant") && l.Str("subjectePassiuNif").Is(b.Str("subjectePassiuNif")))
    : db.Items("paymentLetters").FirstOrDefault(l => l.Str("identificador") != null && l.Str("identificador") == b.Str("identificador") && l.Str("referencia").Is(b.Str("referencia")));
// Returns the error, or null with the letter set. The answer is 404 when no letter matches or the
// amount differs by more than half a cent, so 12.30 against 12.304 passes. Once the letter is
// paid, the answer is 409.
IResult CheckLetter(JsonNode b, out JsonNode letter)
{
    letter = Letter(b);
    if (letter == null || Math.Abs(letter.Num("import") - b.Num("import")) > 0.005) return Err(404);
    return letter.Bool("paid") ? Err(409) : null;
}
// This route only validates the letter and creates nothing.
app.MapPost("/pagament-liquidacions/public/mobil/carta-pagament", async (HttpContext c) =>
    CheckLetter(await Body(c.Request), out var l) ?? Ok(new { concepteTributari = l.Str("concepteTributari"), referencia = l.Str("referencia"), importCobrament = l.Num("import") }));
IResult NewProcedure(string nif, string concept, double amount, string reference, JsonArray debts, JsonNode letter)
{
    // Each procedure starts as PENDENT_PAGAR. Next runs three times in order: from 110, the ids
    // are PR-000111, PG-000112 and DOC-CARTA-000113.
    var p = new JsonObject
    {
        ["idBBDD"] = Next("PR"), ["idPagament"] = Next("PG"), ["refPago"] = reference, ["nif"] = nif, ["concepte"] = concept, ["import"] = Round(amount),
        ["debts"] = debts, ["letter"] = letter?.Str("referencia"), ["estat"] = "PENDENT_PAGAR", ["errors"] = new JsonArray()
    };
    var lines = new List<string> { concept, $"Referència: {reference}", $"Import a pagar: {Money(amount)} EUR" };
    // For debt payments, the letter lists each debt's stored pending amount below the total.
    lines.AddRange(debts.Select(n => db.Find("debts", "idLiex", n.ToString())).Select(d => $"- {d.Str("concepteTributari")} ({d.Str("referenciaOOEE")}): {Money(d.Num("importPendent"))} EUR"));
    p["idCartaPagament"] = AddDoc(Next("DOC-CARTA"), nif, "Carta de pagament", [.. lines]).Id;
    procedures.Add(p);
    return Ok(new { idBBDD = p.Str("idBBDD"), refPago = reference, idPagament = p.Str("idPagament"), idCartaPagament = p.Str("idCartaPagament") });
}
// A letter payment carries no debts. Its reference is kept so that Paid can mark the letter paid.
app.MapPost("/pagament-liquidacions/public/mobil/liquidacions", async (HttpContext c) =>
    CheckLetter(await Body(c.Request), out var l) ?? NewProcedure(l.Str("subjectePassiuNif"), l.Str("concepteTributari"), l.Num("import"), l.Str("referencia"), new JsonArray(), l));
app.MapPost("/pagament-liquidacions/mobil/liquidacions", async (HttpContext c) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    var wanted = (await Body(c.Request)).Items("deutes").ToList();
    // Each wanted debt must match idLiex, codDeute and the caller's NIF.
    var debts = wanted.Select(w => db.Items("debts").FirstOrDefault(d => d.Str("idLiex") == w.Str("idLiex") && d.Num("codDeute") == w.Num("codDeute") && d.Str("nif") == t.Str("nif"))).ToList();
    // An empty list or any unmatched debt gets 404. Any debt not NO_PAGAT gets 409.
    if (debts.Count == 0 || debts.Contains(null)) return Err(404);
    if (debts.Any(d => d.Str("estatDeute") != "NO_PAGAT")) return Err(409);
    var concept = debts.Count == 1 ? debts[0].Str("concepteTributari") : $"Pagament de {debts.Count} deutes";
    // The amount is the sum of the stored pending amounts, and the reference is the first debt's.
    // Two debts of 10.5 and 4.25 give 14.75 with the concept "Pagament de 2 deutes".
    return NewProcedure(t.Str("nif"), concept, debts.Sum(d => d.Num("importPendent")), debts[0].Str("referenciaOOEE"), new JsonArray([.. debts.Select(d => (JsonNode)d.Str("idLiex"))]), null);
});
JsonObject ByPayment(string id) => procedures.FirstOrDefault(p => p.Str("idPagament") == id);
app.MapGet("/pagaments/mobil/{id}/tipus-pagament", (string id) => ByPayment(id) == null ? Err(404) : Ok(new[] { "C", "B" }));
// The signed-in list adds T, the account charge that the PUT below carries out.
app.MapGet("/secured/pagaments/mobil/{id}/tipus-pagament", (HttpContext c, string id) => Me(c) == null ? Err(401) : ByPayment(id) == null ? Err(404) : Ok(new[] { "C", "T", "B" }));
app.MapGet("/secured/pagaments/mobil/{id}/titulars", (HttpContext c, string id) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    if (ByPayment(id) is not JsonObject p) return Err(404);
    // The candidate holders are the procedure's taxpayer and the caller, listed once when they are
    // the same person. A NIF with no seed taxpayer is dropped.
    return Ok(new[] { p.Str("nif"), t.Str("nif") }.Distinct().Select(Taxpayer).Where(h => h != null).Select(h => new { id = h.Str("nif"), label = FullName(h) }));
});
void Paid(JsonObject p, string method, string payer)
{
    var receipt = AddDoc(Next("DOC-JUST"), p.Str("nif"), "Justificant de pagament", p.Str("concepte"), $"Referència: {p.Str("refPago")}",
        $"Import pagat: {Money(p.Num("import"))} EUR", $"Mitjà de pagament: {method}", $"Pagador: {payer}");
    // numjustificant is 9 followed by the receipt id's last six characters padded to 12 with
    // zeros. DOC-JUST-000123 gives 9000000000123.
    p["estat"] = "PAGAMENT_CORRECTE"; p["idJustificant"] = receipt.Id; p["csv"] = receipt.Csv; p["numjustificant"] = "9" + receipt.Id[^6..].PadLeft(12, '0');
    p["errors"] = new JsonArray();
    foreach (var d in p.Items("debts").Select(n => db.Find("debts", "idLiex", n.ToString())))
    {
        // The pending amount moves into importIngressat. For example, paid 50 and pending 71.5
        // become paid 121.5 and pending 0, which agrees with Pending over the fields.
        d["importIngressat"] = Round(d.Num("importIngressat") + d.Num("importPendent")); d["importPendent"] = 0.0;
        d["estatDeute"] = "PAGAT"; d["idInternJustificant"] = receipt.Id;
    }
    // A letter marked paid makes CheckLetter answer 409 from then on.
    if (p.Str("letter") is string reference) db.Find("paymentLetters", "referencia", reference)["paid"] = true;
}
app.MapPut("/secured/pagaments/mobil/{id}", async (HttpContext c, string id) =>
{
    if (Me(c) is not JsonNode t) return Err(401);
    if (ByPayment(id) is not JsonObject p) return Err(404);
    // The answer is 409 once paid, so a second charge issues no second receipt.
    if (p.Str("estat") == "PAGAMENT_CORRECTE") return Err(409);
    var b = await Body(c.Request);
    var iban = b.Str("iban")?.Replace(" ", "").ToUpperInvariant();
    var payer = b.Str("nifPayer");
    // The IBAN, with spaces removed and upper-cased, must be ES followed by 22 digits. The payer
    // must be the procedure's taxpayer or the caller.
    if (iban == null || !System.Text.RegularExpressions.Regex.IsMatch(iban, "^ES[0-9]{22}$") || !(payer.Is(p.Str("nif")) || payer.Is(t.Str("nif")))) return Err(400);
    // The receipt shows only the first and last four characters, as in "ES12 **** 3456".
    Paid(p, "Càrrec en compte " + iban[..4] + " **** " + iban[^4..], payer);
    return Ok(new { id = p.Str("idJustificant"), clientId = payer, createdOn = DateTime.Now.ToString("s") });
});
// This status route needs no token. The amount comes back as a two-decimal string, and the receipt
// fields stay null until payment.
app.MapGet("/pagament-liquidacions/public/mobil/liquidacions/{idBBDD}", (string idBBDD) =>
    procedures.FirstOrDefault(p => p.Str("idBBDD") == idBBDD) is not JsonObject p ? Err(404) : Ok(new
    {
        estat = p.Str("estat"), errors = p["errors"], idJustificant = p.Str("idJustificant"), csv = p.Str("csv"), numjustificant = p.Str("numjustificant"),
        importe = Money(p.Num("import")), concepte = p.Str("concepte"), subjectePassiu = p.Str("nif")
    }));
// The link uses the scheme and host as this request saw them, so it points back at this server. It
// is refused with 409 once paid.
IResult GatewayUrl(HttpContext c, string id, string method) => ByPayment(id) is not JsonObject p ? Err(404) : p.Str("estat") == "PAGAMENT_CORRECTE" ? Err(409) :
    Ok(new { url = $"{c.Request.Scheme}://{c.Request.Host}/passarela/{method}/{id}" });
app.MapGet("/pagaments/mobil/onesait/{id}/url", (HttpContext c, string id) => GatewayUrl(c, id, "targeta"));
app.MapGet("/pagaments/mobil/bizum/{id}/url", (HttpContext c, string id) => GatewayUrl(c, id, "bizum"));
app.MapPut("/pagaments/mobil/{id}/inici", (string id) =>
{
    if (ByPayment(id) is not JsonObject p) return Err(404);
    if (p.Str("estat") == "PAGAMENT_CORRECTE") return Err(409);
    // Starting marks the procedure as in progress and clears earlier errors.
    p["estat"] = "TRAMITANT"; p["errors"] = new JsonArray();
    return Ok(null);
});
app.MapPut("/pagaments/mobil/{id}/anullacio", (string id) =>
{
    if (ByPayment(id) is not JsonObject p) return Err(404);
    if (p.Str("estat") == "PAGAMENT_CORRECTE") return Err(409);
    // Cancelling records one error entry. Only PAGAMENT_CORRECTE is final, so inicio or a gateway
    // visit can still move a cancelled procedure on.
    p["estat"] = "PAGAMENT_CANCELLAT";
    p["errors"] = new JsonArray(new JsonObject { ["date"] = DateTime.Now.ToString("s"), ["code"] = "CANCELLAT", ["description"] = "Pagament anul·lat", ["technicalCode"] = "USER_CANCEL" });
    return Ok(null);
});
// The card and Bizum gateway page (stand-in): visiting it pays, and its link goes on to the app's return address.
app.MapGet("/passarela/{method}/{id}", (HttpContext c, string method, string id) =>
{
    if (ByPayment(id) is not JsonObject p) return Results.Content("<html><body><p>Pagament desconegut</p></body></html>", "text/html; charset=utf-8", null, 404);
    // A visit pays at once unless the procedure is already paid, so a repeat visit issues no
    // second receipt. Any method other than "bizum" is recorded as a card payment, with the
    // procedure's taxpayer as payer.
    if (p.Str("estat") != "PAGAMENT_CORRECTE") Paid(p, method == "bizum" ? "Bizum" : "Targeta", p.Str("nif"));
    // The page refreshes to the return address after one second and also offers it as the link
    // with id tornar.
    var back = $"{c.Request.Scheme}://{c.Request.Host}/ca/payment/return?pagament={id}";
    return Results.Content($"<html><head><title>Passarela de pagament (stand-in)</title><meta http-equiv=\"refresh\" content=\"1;url={back}\"></head><body>" +
        $"<h1>Pagament fet</h1><p>{p.Str("concepte")}: {Money(p.Num("import"))} EUR ({method})</p><a id=\"tornar\" href=\"{back}\">Torna a l'app</a></body></html>", "text/html; charset=utf-8");
});
// The return page only shows the procedure's state, or DESCONEGUT for an unknown id. Any language
// segment is accepted.
app.MapGet("/{lang}/payment/return", (string lang, string pagament) =>
    Results.Content($"<html><body><p>{(ByPayment(pagament)?.Str("estat") ?? "DESCONEGUT")}</p></body></html>", "text/html; charset=utf-8"));

app.Run();
