/*
 * Android helpers: the second segment of a fragment's class name, a localized dialog with an HTML
 * description, and an accessibility-heading setter that works across API levels.
 * CreateAndShowSimpleDialog inflates dialog_error and wires its single button. It can rewrite http
 * links so they open through the app's web-view scheme, and it shows the dialog through the
 * activity that the service locator returns.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DRADETO.Domain;
using static DRADETO.Domain.DomainConstants;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Services;
using DRADETO.Droid.UI.Controls;
using AndroidX.AppCompat.App;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using ServiceLocator;

namespace DRADETO.Droid.Utils
{
    public static class Extensions
    {
		/// <summary>
		/// Returns the second dot-separated segment of the Java class name: "a.b.C" gives "b" and
		/// "pkg.MyFragment" gives "MyFragment". A name with no dot throws inside the try block and
		/// yields "".
		/// </summary>
		public static string GetName(this Fragment fragment)
		{
            var name = "";

            try
            {
                name = fragment.Class.Name.Split(".")[1];
            }
            catch
            {
                name = "";
            }
            return name;
            
		}

        public static void CreateAndShowSimpleDialog(this Fragment fragment, string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type, Action btnCloseAction = null, bool openLinkOnWebview = false, string btnActionAccessibilityLabel = null)
        {
            // A description key of exactly "error_401" shows no dialog.
            if (description == "error_401")
            {
                return;
            }
            // Nothing is shown while the fragment is not attached to an activity.
            if (!fragment.IsAdded)
            {
                return;
            }

            BaseErrorDialog dialog = new BaseErrorDialog(type, title, btnCloseAction, false, openLinkOnWebview);

            var view = fragment.LayoutInflater.Inflate(Resource.Layout.dialog_error, null);
            var txtDialogDescription = view.FindViewById<TextView>(Resource.Id.txtDialogDescription);
            var btnDialogContinuar = view.FindViewById<Button>(Resource.Id.btnDialogContinuar);

			// The action runs before the dialog is dismissed. When links open in the web view, the
			// dialog first unsubscribes from its events.
			btnDialogContinuar.Click += (o, e) =>
			{
                if (openLinkOnWebview)
                {
                    dialog.UnsubscribeFromEvents();
                }
                btnAction?.Invoke();
                dialog.Dismiss();                
			};
            string descriptionOfTheError = description.GetLocalizedString();
            if (openLinkOnWebview)
            {
                string[] htmlResult = descriptionOfTheError.Split("href=\"http");
                string finalResult = htmlResult[0];
                for (int i = 1; i < htmlResult.Length; i++)
                {
                    finalResult += "href=\"" + DomainConstants.WEBVIEW_SCHEME_URL + "http" + htmlResult[i];
                }
                descriptionOfTheError = finalResult;
            }
            // Compact HTML mode renders the markup, and LinkMovementMethod makes its links respond
            // to taps.
            txtDialogDescription.TextFormatted = HtmlCompat.FromHtml(descriptionOfTheError, HtmlCompat.FromHtmlModeCompact); ;
            txtDialogDescription.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
            btnDialogContinuar.Text = btnTitle.GetLocalizedString();
            // With no title, the description is marked as the accessibility heading instead.
            if (string.IsNullOrEmpty(title))
            {
                txtDialogDescription.SetAccessibilityHeadingApi(true);
            }
			// Uses the caller's label key when one is given, otherwise the default OK label.
			btnDialogContinuar.ContentDescription = btnActionAccessibilityLabel != null ? btnActionAccessibilityLabel .GetLocalizedString(): "Dialog.OkButton.AccessibilityText".GetLocalizedString();
            dialog.SetContent(view);
            // The dialog is only shown when the located activity is an AppCompatActivity;
            // otherwise the call silently shows nothing.
            if (ServiceLocator.Locator.Current.GetService<Android.App.Activity>() is AppCompatActivity activity)
            {
                var transaction = activity.SupportFragmentManager.BeginTransaction();
                dialog.Show(transaction, "dialog");
            }
        }

        public static void SetAccessibilityHeadingApi(this TextView textView, bool accessibility)
        {
            // API 28 and later expose the property directly; older versions go through ViewCompat.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
            {                
                textView.AccessibilityHeading = accessibility;
            }
            else
            {
                ViewCompat.SetAccessibilityHeading(textView, accessibility);
            }
        }
    }
}
