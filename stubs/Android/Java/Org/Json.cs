// Stand-in for Mono.Android's Org.Json (org.json.JSONArray / JSONObject): values kept managed-side,
// written out as JSON text by ToString.
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public partial class JSONArray : Java.Lang.Object
	{
		readonly List<object> values = new List<object> ();

		public JSONArray ()
		{
		}

		public JSONArray (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public virtual int Length () => values.Count;

		public virtual Java.Lang.Object Get (int index) => values [index] as Java.Lang.Object ?? (Java.Lang.Object) values [index]?.ToString ();

		public virtual JSONArray Put (Java.Lang.Object value)
		{
			values.Add (value);
			return this;
		}

		public virtual JSONArray Put (string value)
		{
			values.Add (value);
			return this;
		}

		public override string ToString ()
		{
			return "[" + string.Join (",", values.Select (JSONObject.Quote)) + "]";
		}
	}

	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public partial class JSONObject : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public JSONObject ()
		{
		}

		public JSONObject (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		public virtual JSONObject Put (string name, Java.Lang.Object value)
		{
			values [name] = value;
			return this;
		}

		public virtual JSONObject Put (string name, string value)
		{
			values [name] = value;
			return this;
		}

		public virtual bool Has (string name) => values.ContainsKey (name);

		public virtual string GetString (string name) => values.TryGetValue (name, out var value) ? value?.ToString () : null;

		public override string ToString ()
		{
			return "{" + string.Join (",", values.Select (pair => Quote (pair.Key) + ":" + Quote (pair.Value))) + "}";
		}

		internal static string Quote (object value)
		{
			switch (value) {
			case null:
				return "null";
			case Java.Lang.Boolean or Java.Lang.Number or JSONArray or JSONObject:
				return value.ToString ();
			default:
				return global::System.Text.Json.JsonSerializer.Serialize (value.ToString ());
			}
		}
	}
}
