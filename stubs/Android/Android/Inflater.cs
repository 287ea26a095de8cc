// Stand-in for Android's layout inflation and resource table: a layout is read from its XML file
// (Resources/layout/NAME.xml under Resources.ResourceRoot) and built into views, each with the id
// its android:id names. Ids and names come from the app's generated Resource class.
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public partial class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}

	public partial class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		protected LayoutInflater (Context context) { this.context = context; }

		public Context Context => context;
		public static LayoutInflater From (Context context) => new LayoutInflater (context);
		// A fragment's inflater: a <fragment> tag in its layout adds to the fragment's child fragments.
		internal static LayoutInflater From (Context context, AndroidX.Fragment.App.Fragment owner) => new LayoutInflater (context) { owner = owner };
		AndroidX.Fragment.App.Fragment owner;

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var name = Android.Content.Res.ResourceTable.NameOf (resource);
			var path = Android.Content.Res.ResourceTable.LayoutFile (name);
			// Android throws Resources.NotFoundException for an unknown layout id. This throws
			// InflateException.
			if (path == null)
				throw new InflateException ($"Binary XML file: layout/{name} (0x{resource:x8}) not found");
			// The layout is read as plain XML from the resource folder, not from compiled binary
			// XML.
			var element = XDocument.Load (path).Root;
			if (element.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (element, root);
				return root;
			}
			var view = Create (element, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Create (XElement element, ViewGroup parent)
		{
			var tag = element.Name.LocalName;
			if (tag == "view")
				tag = (string) element.Attribute ("class");
			if (tag == "include") {
				// Only android:id from the include tag is applied. Android also applies the
				// include's layout_width, layout_height and other layout attributes to the
				// included root.
				var layout = ((string) element.Attribute ("layout"))?.Split ('/').Last ();
				var included = Inflate (Android.Content.Res.ResourceTable.IdOf ("layout", layout), null, false);
				var id = (string) element.Attribute (android + "id");
				if (id != null) included.Id = Android.Content.Res.ResourceTable.IdOf ("id", id.Split ('/').Last ());
				return included;
			}
			if (tag == "fragment") {
				// The fragment the tag names, added to the fragment manager of the inflating fragment (or
				// activity) with the tag's id; its view goes into a frame that stands where the tag stands.
				var holder = new Android.Widget.FrameLayout (context);
				Apply (holder, element);
				var manager = owner?.ChildFragmentManager ?? (context as AndroidX.Fragment.App.FragmentActivity)?.SupportFragmentManager
					?? throw new InflateException ("<fragment> outside a fragment or fragment activity");
				var fragment = manager.FindFragmentById (holder.Id) ?? FragmentType ((string) element.Attribute (android + "name") ?? (string) element.Attribute ("class"));
				manager.AddInflated (fragment, holder);
				return holder;
			}
			var type = ViewTypes.Find (tag) ?? throw new InflateException ($"Error inflating class {tag}");
			var attrs = new XmlAttributeSet (element);
			View view;
			var ctor2 = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			if (ctor2 != null)
				view = (View) ctor2.Invoke (new object [] { context, attrs });
			else
				view = (View) Activator.CreateInstance (type, context);
			Apply (view, element);
			if (view is ViewGroup group)
				AddChildren (element, group);
			view.FinishInflate ();
			return view;
		}

		void AddChildren (XElement element, ViewGroup group)
		{
			foreach (var child in element.Elements ()) {
				// Skipped entirely. In Android this tag gives focus to its parent view.
				if (child.Name.LocalName == "requestFocus")
					continue;
				// A nested merge is flattened into the group here. Android throws InflateException
				// because merge must be the root element.
				if (child.Name.LocalName == "merge") {
					AddChildren (child, group);
					continue;
				}
				group.AddView (Create (child, group));
			}
		}

		/// <summary>
		/// Explicit sizes such as "16dp" give 0 here, where Android converts them to pixels.
		/// </summary>
		static int Size (string value) => value switch {
			"match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
			"wrap_content" or null => ViewGroup.LayoutParams.WrapContent,
			_ => 0,
		};

		void Apply (View view, XElement e)
		{
			string A (string name) => (string) e.Attribute (android + name);
			var id = A ("id");
			if (id != null)
				view.Id = Android.Content.Res.ResourceTable.IdOf ("id", id.Split ('/').Last ());
			// Always MarginLayoutParams with zero margins. Android asks the parent to build its
			// own params type and reads layout_margin and the other layout attributes.
			view.LayoutParameters = new ViewGroup.MarginLayoutParams (Size (A ("layout_width")), Size (A ("layout_height")));
			switch (A ("visibility")) {
			case "gone": view.Visibility = ViewStates.Gone; break;
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			}
			if (A ("enabled") == "false") view.Enabled = false;
			if (A ("clickable") == "true") view.Clickable = true;
			if (A ("contentDescription") is string cd) view.ContentDescription = Text (cd);
			if (view is Android.Widget.TextView tv) {
				if (A ("text") is string text) tv.Text = Text (text);
				if (A ("hint") is string hint) tv.Hint = Text (hint);
			}
			if (view is Android.Widget.CompoundButton cb && A ("checked") == "true")
				cb.Checked = true;
			if (view is Android.Widget.LinearLayout ll)
				ll.Orientation = A ("orientation") == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
		}

		static AndroidX.Fragment.App.Fragment FragmentType (string name)
		{
			var types = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where (t => t != null).ToArray (); } })
				.Where (t => typeof (AndroidX.Fragment.App.Fragment).IsAssignableFrom (t) && !t.IsAbstract).ToList ();
			var type = types.FirstOrDefault (t => t.FullName == name || t.GetCustomAttribute<RegisterAttribute> (false)?.Name.Replace ('/', '.') == name)
				?? types.FirstOrDefault (t => t.Name == name?.Split ('.').Last ())
				?? throw new InflateException ($"Error inflating class fragment {name}");
			return (AndroidX.Fragment.App.Fragment) Activator.CreateInstance (type);
		}

		string Text (string value) =>
			value.StartsWith ("@string/") ? Android.Content.Res.ResourceTable.GetValue ("string", value.Substring (8)) : value.Replace ("\\n", "\n").Replace ("\\'", "'");

		/// <summary>The view classes a layout tag names: framework names, AndroidX/Material names and the app's own.</summary>
		static class ViewTypes
		{
			static Dictionary<string, Type> map;

			public static Type Find (string tag)
			{
				if (map == null) {
					// Tag lookup ignores case here. Android loads view classes by their exact,
					// case-sensitive name.
					var m = new Dictionary<string, Type> (StringComparer.OrdinalIgnoreCase);
					foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
						Type[] types;
						try { types = asm.GetTypes (); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where (t => t != null).ToArray (); }
						foreach (var t in types) {
							if (!typeof (View).IsAssignableFrom (t) || t.IsAbstract || t.IsGenericTypeDefinition)
								continue;
							m [t.FullName.Replace ('+', '.')] = t;
							if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
								m [r.Name.Replace ('/', '.')] = t;
							if (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views" || t.Namespace == "Android.Webkit")
								m.TryAdd (t.Name, t);
						}
					}
					map = m;
				}
				if (map.TryGetValue (tag, out var type)) return type;
				if (tag.StartsWith ("com.") && map.TryGetValue (tag.Substring (4), out type)) return type;
				return null;
			}
		}
	}

	/// <summary>The attributes of one layout element.</summary>
	class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly XAttribute[] attributes;
		public XmlAttributeSet (XElement e) { attributes = e.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray (); }
		public int AttributeCount => attributes.Length;
		public string GetAttributeName (int index) => attributes [index].Name.LocalName;
		public string GetAttributeValue (int index) => attributes [index].Value;
		public string GetAttributeValue (string namespaceUri, string name) =>
			attributes.FirstOrDefault (a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
	}
}

namespace Android.Content.Res
{
	/// <summary>
	/// Names and ids of the app's resources, from its generated Resource class
	/// (_Microsoft.Android.Resource.Designer.ResourceConstant), and values from its resource files.
	/// </summary>
	public static class ResourceTable
	{
		static Dictionary<int, (string kind, string name)> byId;
		static Dictionary<(string, string), int> byName;
		static Dictionary<(string, string), string> values;

		static void Load ()
		{
			if (byId != null) return;
			var ids = new Dictionary<int, (string, string)> ();
			var names = new Dictionary<(string, string), int> ();
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ()) {
				var type = asm.GetType ("_Microsoft.Android.Resource.Designer.ResourceConstant", false);
				if (type == null) continue;
				foreach (var nested in type.GetNestedTypes ()) {
					var kind = nested.Name.ToLowerInvariant ();
					foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static)) {
						if (f.FieldType != typeof (int)) continue;
						var id = (int) f.GetValue (null);
						ids.TryAdd (id, (kind, f.Name));
						names [(kind, f.Name)] = id;
					}
				}
			}
			foreach (var f in typeof (Android.Resource.Id).GetFields ())
				ids.TryAdd ((int) f.GetValue (null), ("id", f.Name));
			byName = names;
			byId = ids;
		}

		public static string NameOf (int id) { Load (); return byId.TryGetValue (id, out var e) ? e.name : $"0x{id:x8}"; }

		public static int IdOf (string kind, string name)
		{
			Load ();
			kind = kind.ToLowerInvariant ();
			if (byName.TryGetValue ((kind, name), out var id)) return id;
			lock (byName) {
				if (byName.TryGetValue ((kind, name), out id)) return id;
				// A name the Resource class lacks gets an id of its own for this run.
				id = 0x7e000000 + byName.Count;
				byName [(kind, name)] = id;
				byId [id] = (kind, name);
				return id;
			}
		}

		public static string LayoutFile (string name)
		{
			var root = Resources.ResourceRoot;
			if (root == null) return null;
			var path = System.IO.Path.Combine (root, "layout", name + ".xml");
			if (System.IO.File.Exists (path)) return path;
			path = System.IO.Path.Combine (root, "layout", name.ToLowerInvariant () + ".xml");
			return System.IO.File.Exists (path) ? path : null;
		}

		static void LoadValues ()
		{
			if (values != null) return;
			var v = new Dictionary<(string, string), string> ();
			var dir = Resources.ResourceRoot == null ? null : System.IO.Path.Combine (Resources.ResourceRoot, "values");
			if (dir != null && System.IO.Directory.Exists (dir)) {
				foreach (var file in System.IO.Directory.GetFiles (dir, "*.xml"))
					foreach (var e in XDocument.Load (file).Root.Elements ())
						if ((string) e.Attribute ("name") is string n)
							v [(e.Name.LocalName, n)] = e.Value;
			}
			values = v;
		}

		public static string GetValue (string kind, string name) { LoadValues (); return values.TryGetValue ((kind, name), out var s) ? s : null; }
		public static string GetValue (string kind, int id) => GetValue (kind, NameOf (id));

		public static Android.Graphics.Color GetColor (int id)
		{
			var s = GetValue ("color", id);
			return s != null && s.StartsWith ("#") ? Android.Graphics.Color.ParseColor (s) : Android.Graphics.Color.Black;
		}
	}
}

namespace Android
{
	/// <summary>The framework's own resource ids.</summary>
	public static partial class Resource
	{
		public static partial class Id
		{
			public const int Text1 = 0x01020014;
			public const int Button1 = 0x01020019;
		}
		public static partial class Color
		{
			public const int Transparent = 0x0106000d;
		}
	}
}
