// Stand-in for Android's part of starting and showing the app: what the system does on a phone
// (create the Application, launch the MainLauncher activity, draw the screen, deliver the user's
// taps, typing and back key). It starts the stub back end when nothing listens on its port, prints
// the screen that shows, and reads commands from standard input:
//   tap ID [N]      a tap on the visible view with that id (N: the Nth item of a list, spinner or
//                   tab strip with that id, a tap on the info window of a map's Nth marker, or else
//                   the Nth view with that id; counted from 0). ID#K: the Kth view with that id.
//                   On a text with links, a tap on its first link.
//   type ID TEXT    sets the text of a text field (its text watchers run)
//   back            the back key: closes the dialog on top, else goes to the activity's OnBackPressed
//   scan CODE       the camera of the open barcode scanner reads CODE
//   show            prints the screen again
//   quit            ends (so does the end of the input)
// The screen: a header "== Activity > Fragment ... ==", then one line per visible view with an id,
// "id: value" (text; "[x]" for a checked box; "\"text\"" for a text field; "N items" for a list,
// its items below as "[i]", "*" on the selected one; a map, its markers as items), "- text" for a text without an id, and a
// shown dialog after "-- dialog --". Before it, what the app handed to the phone since the last
// screen ("intent:", "open:", "dial:", "map:"); "! ..." for an error.
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using DRADETO.Droid;
using Google.Android.Material.Tabs;

var root = AppContext.BaseDirectory;
while (root != null && !File.Exists(Path.Combine(root, "DRADETO.sln")))
    root = Path.GetDirectoryName(root);

// The stub back end, on the port EndpointConfig.json names.
Process server = null;
if (!Listening())
{
    var dir = Path.Combine(root, "stubs", "TaxAgencyApi");
    server = Process.Start(new ProcessStartInfo("dotnet", $"{Path.Combine(dir, "bin", "Debug", "net10.0", "TaxAgencyApi.dll")} --urls http://127.0.0.1:5080")
    {
        WorkingDirectory = dir,
        RedirectStandardOutput = true,
    });
    server.OutputDataReceived += (_, _) => { };
    server.BeginOutputReadLine();
    var until = DateTime.UtcNow.AddSeconds(30);
    while (!Listening() && DateTime.UtcNow < until)
        Thread.Sleep(100);
    Console.CancelKeyPress += (_, _) => server.Kill(true);
}

// The phone's position (MauiEssentials' Geolocation reads this setting), unless the user set one.
if (Environment.GetEnvironmentVariable("DRADETO_LOCATION") == null)
    Environment.SetEnvironmentVariable("DRADETO_LOCATION", "41.3874,2.1686");

// The app's private storage: a fresh folder each run (a first run), or DRADETO_DATA. As on
// Android, the app's documents folder (MyDocuments, where its SQLite database goes) lies inside it.
var data = Environment.GetEnvironmentVariable("DRADETO_DATA") ?? Path.Combine(Path.GetTempPath(), "dradeto-" + Guid.NewGuid().ToString("N"));
Android.OS.Environment.DataRoot = data;
Directory.CreateDirectory(Path.Combine(data, "files", "Documents"));
Environment.SetEnvironmentVariable("HOME", Path.Combine(data, "files"));
Resources.ResourceRoot = Path.Combine(AppContext.BaseDirectory, "Resources");

ActivityThread.UnhandledException += e => Console.WriteLine($"! {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n').FirstOrDefault()?.Trim()}");
// A faulted task that nothing awaits ("_ = presenter.DoAsync()") is reported when collected.
TaskScheduler.UnobservedTaskException += (_, e) => Console.WriteLine($"! {e.Exception.InnerException?.GetType().Name}: {e.Exception.InnerException?.Message} {e.Exception.InnerException?.StackTrace?.Split('\n').FirstOrDefault()?.Trim()}");
HttpWatch.Start();

try
{
    ActivityThread.Invoke(() =>
    {
        var app = new DRADETOApplication(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
        app.OnCreate();
        var launcher = typeof(DRADETOApplication).Assembly.GetTypes()
            .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        app.StartActivity(new Intent(app, launcher) { Action = Intent.ActionMain });
    });
    Settle();
    Console.Write(Screen());

    string line;
    while ((line = Console.ReadLine()) != null)
    {
        var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
            continue;
        if (Console.IsInputRedirected)
            Console.WriteLine("> " + line.Trim());
        if (parts[0] == "quit")
            break;
        string error = null;
        try
        {
            ActivityThread.Invoke(() => error = parts[0] switch
            {
                "tap" when parts.Length >= 2 => Tap(parts[1], parts.Length == 3 ? parts[2] : null),
                "type" when parts.Length >= 2 => Type(parts[1], parts.Length == 3 ? parts[2] : ""),
                "back" => Back(),
                "scan" when parts.Length >= 2 => Scan(line.Trim().Substring(4).Trim()),
                "show" => null,
                _ => "commands: tap ID [N], type ID TEXT, back, scan CODE, show, quit",
            });
        }
        catch (Exception e)
        {
            Console.WriteLine($"! {e.GetType().Name}: {e.Message}");
        }
        if (error != null)
        {
            // Nothing was done: the screen stays as it was.
            Console.WriteLine("! " + error);
            continue;
        }
        Settle();
        Console.Write(Screen());
    }
}
finally
{
    if (server != null && !server.HasExited)
        server.Kill(true);
    if (Environment.GetEnvironmentVariable("DRADETO_DATA") == null)
        try { Directory.Delete(data, true); } catch (IOException) { }
}

static bool Listening()
{
    try
    {
        using var client = new TcpClient("127.0.0.1", 5080);
        return true;
    }
    catch (SocketException)
    {
        return false;
    }
}

// Waits until the main thread has nothing queued, no request is out, and the screen has not
// changed for half a second; while more timers run than when the last wait ended (a Task.Delay
// in a presenter), for three seconds. At most 30 seconds.
static void Settle()
{
    var end = DateTime.UtcNow.AddSeconds(30);
    string last = null;
    var since = DateTime.UtcNow;
    while (DateTime.UtcNow < end)
    {
        ActivityThread.WaitIdle(end - DateTime.UtcNow);
        string now = null;
        ActivityThread.Invoke(() => now = Render());
        if (now != last || HttpWatch.InFlight > 0 || !ActivityThread.WaitIdle(TimeSpan.Zero))
        {
            last = now;
            since = DateTime.UtcNow;
        }
        else if (DateTime.UtcNow - since > TimeSpan.FromMilliseconds(Timer.ActiveCount > Seen.Timers ? 3000 : 500))
            break;
        Thread.Sleep(100);
    }
    Seen.Timers = (int)Timer.ActiveCount;
    GC.Collect();
    GC.WaitForPendingFinalizers();
}

static string Screen()
{
    string text = null;
    ActivityThread.Invoke(() => text = News() + Render());
    return text;
}

// What the app handed to the rest of the phone since the last screen: intents to other
// apps, pages, calls and maps opened through MauiEssentials.
static string News()
{
    var sb = new StringBuilder();
    void Add(string kind, IEnumerable<string> all, ref int seen)
    {
        var list = all.ToList();
        foreach (var s in list.Skip(seen))
            sb.AppendLine($"{kind}: {s}");
        seen = list.Count;
    }
    Add("intent", ActivityThread.ExternalIntents.Select(i => $"{i.Action} {i.Data} {i.Type}".Trim()), ref Seen.Intents);
    Add("open", Microsoft.Maui.ApplicationModel.Launcher.Opened.Select(u => u.ToString()), ref Seen.Launched);
    Add("dial", Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Dialled, ref Seen.Dialled);
    Add("map", Microsoft.Maui.ApplicationModel.Map.Opened.Select(l => $"{l.Latitude},{l.Longitude}"), ref Seen.Maps);
    return sb.ToString();
}

static string Render()
{
    var top = ActivityThread.Top;
    if (top == null)
        return "== (no activity: the app is closed) ==\n";
    var sb = new StringBuilder("== " + top.GetType().Name);
    if (top is FragmentActivity fa)
        Fragments(fa.SupportFragmentManager, sb);
    sb.AppendLine(" ==");
    Views(top.Window.DecorView, sb, "");
    foreach (var d in Dialog.Showing)
    {
        sb.AppendLine("-- dialog --");
        Views(d.Window.DecorView, sb, "  ");
    }
    return sb.ToString();
}

static void Fragments(FragmentManager manager, StringBuilder sb)
{
    foreach (var f in manager.Fragments.Where(f => f.IsAdded && !f.IsHidden))
    {
        sb.Append(" > ").Append(f.GetType().Name);
        Fragments(f.ChildFragmentManager, sb);
    }
}

static string Name(View v)
{
    if (v.Id == -1)
        return null;
    var name = ResourceTable.NameOf(v.Id);
    return name.StartsWith("0x") ? null : name;
}

static IEnumerable<View> Shown(View v) =>
    v.Visibility != ViewStates.Visible ? Enumerable.Empty<View>()
    : v is ViewGroup g ? g.Children.SelectMany(Shown).Prepend(v) : new[] { v };

static string Texts(View v) =>
    string.Join(" | ", Shown(v).OfType<TextView>().Select(t => Line(t.Text)).Where(t => t.Length > 0));

static string Line(string s)
{
    s = (s ?? "").Trim().Replace("\r", "").Replace("\n", "\\n");
    return s.Length > 300 ? s.Substring(0, 300) + "..." : s;
}

// The items of a list-like view: adapter views, recycler views and tab strips.
static IReadOnlyList<View> Items(View v) => v switch
{
    AdapterView a => a.Children,
    RecyclerView r => r.Children,
    TabLayout t => (t.GetChildAt(0) as ViewGroup)?.Children ?? new List<View>(),
    _ => null,
};

static void Views(View v, StringBuilder sb, string indent)
{
    if (v.Visibility != ViewStates.Visible)
        return;
    var name = Name(v);
    if (v is Android.Gms.Maps.MapView map)
    {
        var at = map.Map.CameraPosition?.Target;
        sb.AppendLine($"{indent}{name ?? (v.Parent is View p ? Name(p) : null) ?? "map"}: map{(at == null ? "" : $" at {at.Latitude:0.####},{at.Longitude:0.####}")}, {map.Map.Markers.Count} markers");
        for (int i = 0; i < map.Map.Markers.Count; i++)
            sb.AppendLine($"{indent}  [{i}] {map.Map.Markers[i].Title}");
        return;
    }
    var items = Items(v);
    if (name != null && (v is TextView || items != null || v is Android.Webkit.WebView || v.HasOnClickListeners || v is ImageView { Drawable: Android.Graphics.Drawables.BitmapDrawable }))
        sb.AppendLine($"{indent}{name}: {Value(v)}{(v.Enabled ? "" : " (disabled)")}");
    else if (name == null && v is TextView tv && Line(tv.Text).Length > 0)
        sb.AppendLine($"{indent}- {Value(v)}");
    if (items != null)
    {
        if (v is Spinner s && !s.IsDropDownShowing)
            return;
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            var inner = new StringBuilder();
            if (item is ViewGroup ig)
                foreach (var c in ig.Children)
                    Views(c, inner, indent + "    ");
            var selected = item.Selected || (v is TabLayout t && t.SelectedTabPosition == i) ? " *" : "";
            sb.AppendLine($"{indent}  [{i}]{selected} {(Name(item) is string n ? n + ": " + Value(item) : inner.Length == 0 ? Texts(item) : "")}".TrimEnd());
            sb.Append(inner);
        }
        return;
    }
    if (v is ViewGroup g && !(v is Android.Webkit.WebView))
        foreach (var c in g.Children)
            Views(c, sb, indent);
}

static string Value(View v) => v switch
{
    CompoundButton c => $"[{(c.Checked ? "x" : " ")}] {Line(c.Text)}".TrimEnd(),
    EditText e => $"\"{Line(e.Text)}\"" + (e.Text.Length == 0 && e.Hint != null ? $" (hint: {Line(e.Hint)})" : "") + (e.Error != null ? $" !! {Line(e.Error)}" : ""),
    TextView t => Line(t.Text) + (t.Error != null ? $" !! {Line(t.Error)}" : ""),
    Spinner s => $"< {(s.IsDropDownShowing ? "open" : Texts(s))} >",
    AdapterView or RecyclerView or TabLayout => $"{Items(v).Count} items",
    Android.Webkit.WebView w => $"web {w.Url}",
    ImageView { Drawable: Android.Graphics.Drawables.BitmapDrawable b } => $"(image, {b.Bitmap?.Data?.Length ?? 0} bytes)",
    ImageView => "(image)",
    _ => $"({v.GetType().Name})",
};

// The visible views with that id: the dialog on top first, then the activity.
static List<View> Find(string id)
{
    var nth = id.LastIndexOf('#') is int hash && hash > 0 && int.TryParse(id.Substring(hash + 1), out var k) ? k : 0;
    if (nth > 0)
        id = id.Substring(0, id.LastIndexOf('#'));
    var roots = Dialog.Showing.Reverse().Select(d => (View)d.Window.DecorView).ToList();
    if (ActivityThread.Top != null)
        roots.Add(ActivityThread.Top.Window.DecorView);
    var all = roots.SelectMany(Shown).Where(v => Name(v) != null).ToList();
    var found = all.Where(v => Name(v) == id).ToList();
    return (found.Count > 0 ? found : all.Where(v => string.Equals(Name(v), id, StringComparison.OrdinalIgnoreCase))).Skip(nth).ToList();
}

static string Tap(string id, string n)
{
    var found = Find(id);
    if (found.Count == 0)
        return $"no visible view with id {id}";
    int index = 0;
    if (n != null && !int.TryParse(n, out index))
        return $"not a number: {n}";
    var view = found[0];
    if (n != null && (view as Android.Gms.Maps.MapView ?? (view as ViewGroup)?.Children.OfType<Android.Gms.Maps.MapView>().FirstOrDefault()) is { } map)
    {
        if (index < 0 || index >= map.Map.Markers.Count)
            return $"{id} has {map.Map.Markers.Count} markers";
        map.Map.ClickInfoWindow(map.Map.Markers[index]);
        return null;
    }
    if (n != null && Items(view) is IReadOnlyList<View>)
    {
        if (view is Spinner s && !s.IsDropDownShowing)
            s.PerformClick();
        var items = Items(view);
        if (index < 0 || index >= items.Count)
            return $"{id} has {items.Count} items";
        view = items[index];
        // A finger on the row hits what in it answers a tap.
        if (!view.HasOnClickListeners)
            view = Shown(view).FirstOrDefault(v => v.HasOnClickListeners) ?? view;
    }
    else if (n != null)
    {
        if (index < 0 || index >= found.Count)
            return $"{found.Count} visible views with id {id}";
        view = found[index];
    }
    // A finger on a text that LinkMovementMethod moves hits its first link.
    if (!view.HasOnClickListeners && view is TextView { MovementMethod: Android.Text.Method.LinkMovementMethod, TextFormatted: Android.Text.SpannableString text }
        && text.Spans.Select(s => s.what).OfType<Android.Text.Style.ClickableSpan>().FirstOrDefault() is { } link)
    {
        link.OnClick(view);
        return null;
    }
    return view.PerformClick() ? null : $"nothing on {id} answers a tap";
}

static string Type(string id, string text)
{
    var view = Find(id).FirstOrDefault();
    if (view == null)
        return $"no visible view with id {id}";
    if (view is not EditText field)
        return $"{id} is not a text field";
    field.RequestFocus();
    field.Text = text;
    return null;
}

static string Back()
{
    var dialog = Dialog.Showing.LastOrDefault();
    if (dialog != null)
        dialog.DispatchKey(Keycode.Back);
    else if (ActivityThread.Top != null)
        ActivityThread.Top.OnBackPressed();
    else
        return "the app is closed";
    return null;
}

static string Scan(string code)
{
    if (ZXingNet.Droid.MobileBarcodeScanner.Current is not ZXingNet.Droid.MobileBarcodeScanner scanner)
        return "no scanner is open";
    scanner.Deliver(code);
    return null;
}

static class Seen
{
    public static int Intents, Launched, Dialled, Maps, Timers;
}

// Counts the HTTP requests the app has out, from HttpClient's diagnostic events.
class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
{
    static int inFlight;
    public static int InFlight => Volatile.Read(ref inFlight);

    public static void Start() => DiagnosticListener.AllListeners.Subscribe(new HttpWatch());

    public void OnNext(DiagnosticListener listener)
    {
        if (listener.Name == "HttpHandlerDiagnosticListener")
            listener.Subscribe(this);
    }

    public void OnNext(KeyValuePair<string, object> e)
    {
        if (e.Key == "System.Net.Http.HttpRequestOut.Start")
            Interlocked.Increment(ref inFlight);
        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
            Interlocked.Decrement(ref inFlight);
    }

    public void OnCompleted() { }

    public void OnError(Exception error) { }
}
