/*
 * Opens the news detail screen: it reads a JSON-serialized NewInfo from the launching intent and
 * passes it to a new detail fragment.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using DRADETO.Domain.Model.News;
using DRADETO.Droid.UI.Base;
using Newtonsoft.Json;

namespace DRADETO.Droid.UI.Features.NewDetail
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
	public class NewDetailActivity : UI.Base.DRADETOBasicActivity
	{
		public const string DATA_NAME = "newInfo";

		protected override AndroidX.Fragment.App.Fragment CreateFragment()
		{
			// Callers must store the item as JSON under the DATA_NAME extra.
			NewInfo data = JsonConvert.DeserializeObject<NewInfo>(Intent.GetStringExtra(DATA_NAME));
            return NewDetailFragment.NewInstance(data);
		}
	}
}
