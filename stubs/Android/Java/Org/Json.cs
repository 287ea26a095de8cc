// Stand-in for Mono.Android's Org.Json (org.json.JSONArray / JSONObject): the bindings only name the
// types; nothing here makes one.
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public partial class JSONArray : Java.Lang.Object
	{
	}

	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public partial class JSONObject : Java.Lang.Object
	{
	}
}
