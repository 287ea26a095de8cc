/*
 * Drives the home screen. It binds the layout's header, login button, banner and five section
 * views, and turns their click events into calls on HomePresenter. It also exposes setters that
 * the presenter calls back with user, debts, taxes, news and banner state. The MainPresenter given
 * to NewInstance waits in a field until the presenter is wired. The my-data and news sections
 * start hidden; only SetUser with a non-null user and SetNews reveal them. ApplyTranslates fills
 * the fragment's texts from localization keys and asks each section view to do the same.
 */
using AndroidX.Core.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DRADETO.Droid.UI.Base;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Home;
using DRADETO.Presentation.UI.Features.Login;
using BasePresentation;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views.Accessibility;
using Presentation.UI.Base;
using DRADETO.Domain.Localization;
using DRADETO.Domain.Model.Identity;
using DRADETO.Domain;
using AndroidX.Fragment.App;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Domain.Model.Taxes;
using DRADETO.Domain.Model.Debts;
using DRADETO.Domain.Model.News;

namespace DRADETO.Droid.UI.Features.Home
{
    public class HomeFragment : DRADETOBaseFragment<HomePresenter>, HomeUI
	{
		TextView textHeader;
		Button buttonLogin;
		HomeMyDataView myDataView;
		HomePayView payView;
		HomeTaxesView taxesView;
		HomeNewsView newsView;
		HomeHelpView helpView;
		MainPresenter mainPresenter;
		TextView textTitle;
        ImageView dradetoLogo;
        ImageButton bannerBtn;

        /// <summary>
        /// Creating the fragment with a bare constructor leaves mainPresenter null, and
        /// AssingPresenterView would then pass null on to the presenter.
        /// </summary>
        public static HomeFragment NewInstance(MainPresenter mainPresenter)
        {
            return new HomeFragment { mainPresenter = mainPresenter };
        }

		protected override void AssingPresenterView()
		{
			presenter.View = this;
			presenter.MainPresenter = mainPresenter;
		}

		protected override int GetFragmentLayout()
		{
			return Resource.Layout.Features_Home;
		}

		protected override void AssingViews(View view)
		{
			textHeader = view.FindViewById<TextView>(Resource.Id.TextHeader);
			buttonLogin = view.FindViewById<Button>(Resource.Id.ButtonLogin);
			myDataView = view.FindViewById<HomeMyDataView>(Resource.Id.MyDataView);
			payView = view.FindViewById<HomePayView>(Resource.Id.PayView);
			taxesView = view.FindViewById<HomeTaxesView>(Resource.Id.TaxesView);
			newsView = view.FindViewById<HomeNewsView>(Resource.Id.NewsView);
			helpView = view.FindViewById<HomeHelpView>(Resource.Id.HelpView);
			textTitle = view.FindViewById<TextView>(Resource.Id.TextTitle);
			dradetoLogo = view.FindViewById<ImageView>(Resource.Id.DRADETOLogo);
            bannerBtn = view.FindViewById<ImageButton>(Resource.Id.BannerBtn);

            buttonLogin.Click += (o, e) => presenter.LoginClicked();
            myDataView.ShowMyDataClicked += (o, e) => presenter.ShowMyDataClicked();
            ((View)myDataView).Visibility = ViewStates.Gone;
            payView.ShowDebtsClicked += (o, e) => presenter.ShowDebtsClicked();
            payView.ShowPayClicked += (o, e) => presenter.ShowPayClicked();
            // The second lambda argument carries the debt the user tapped, passed on unchanged.
            payView.PayDebtClicked += (e, o) => presenter.PayDebtDetailClicked(o);
            payView.DebtClicked += (e, o) => presenter.ShowDebtDetailClicked(o);
            taxesView.ShowAllTaxesExternallyClicked += (o, e) => presenter.ShowAllTaxesClicked();
            taxesView.ShowTaxesClicked += (o, e) => presenter.ShowTaxesClicked();
            taxesView.TaxClicked += (o, info) => presenter.TaxClicked(info);
            taxesView.XatbotClicked += (o, info) => presenter.XatbotClicked();
            taxesView.TaxInfoClicked += (o, info) => presenter.TaxInfoClicked(info);
            newsView.ShowNewsClicked += (o, e) => presenter.ShowNewsClicked();
            newsView.NewClicked += (o, info) => presenter.OpenNewClicked(info);
            ((View)newsView).Visibility = ViewStates.Gone;
            helpView.ShowHelpClicked += (o, e) => presenter.ShowHelpClicked();
            bannerBtn.Click += (o, e) => presenter.BannerClicked();

			// Marking the title as a heading, making it focusable and focused by default, and then
			// sending a ViewFocused event lets screen readers start on the title when the screen
			// opens.
			textTitle.SetAccessibilityHeadingApi(true);
			textTitle.Focusable = true;
			textTitle.FocusedByDefault = true;

			textTitle.SendAccessibilityEvent(EventTypes.ViewFocused);
        }

        protected override void ApplyTranslates()
        {
            base.ApplyTranslates();

            // The header string is treated as HTML and parsed with HtmlCompat. SetUser later
            // replaces it with the logged-in variant.
            textHeader.TextFormatted = HtmlCompat.FromHtml(LocalizationExtension.GetLocalizedString("Home.Header.Text"), 0);
            buttonLogin.Text = LocalizationExtension.GetLocalizedString("Home.Button.Login");
            buttonLogin.ContentDescription = LocalizationExtension.GetLocalizedString("Home.Button.Login.AccesibilityText");
            textTitle.Text = LocalizationExtension.GetLocalizedString("Home.HomeTitle.Text");
            dradetoLogo.ContentDescription = LocalizationExtension.GetLocalizedString("Home.DRADETOLogo.AccessibilityText");

            payView.ApplyTranslates();
            taxesView.ApplyTranslates();
            newsView.ApplyTranslates();
            helpView.ApplyTranslates();
            myDataView.ApplyTranslates();
            // The banner image depends on the selected language: Language.LanguageCA picks one
            // drawable, and any other language picks the other.
            bannerBtn.SetImageResource((LocalizationExtension.GetSelectedLang() == Language.LanguageCA)? Resource.Drawable.DRADETO_10Years_EN : Resource.Drawable.DRADETO_10Years_ES);
        }

        public void SetIsBannerActive(bool isBannerActive)
        {
            // Gone rather than Invisible, so an inactive banner takes no layout space.
            bannerBtn.Visibility = isBannerActive ? ViewStates.Visible : ViewStates.Gone;
        }

        public void SetNews(IEnumerable<NewInfo> data)
		{
			// Expects a non-null sequence; ToList materializes it once before it reaches the view.
			// Any call, even with an empty list, makes the section visible.
			newsView.SetNews(data.ToList());
			((View)newsView).Visibility = ViewStates.Visible;
		}

		public void SetTaxes(IEnumerable<TaxInfo> data)
		{
			// Unlike news, the taxes section is never hidden by this fragment.
			taxesView.SetTaxes(data.ToList());
		}

		public void SetUser(UserInfo user)
		{
            // A null user is ignored, leaving the logged-out header and login button as they were.
            // Nothing here switches the screen back to the logged-out state.
            if (user != null)
            {
				// The localized logged-in header is a format string whose first placeholder
				// receives user.Nombre; the result is then parsed as HTML.
				textHeader.TextFormatted = HtmlCompat.FromHtml(string.Format(LocalizationExtension.GetLocalizedString("Home.HeaderLogged.Text"),user.Nombre), 0);
				((View)buttonLogin).Visibility = ViewStates.Gone;
				((View)myDataView).Visibility = ViewStates.Visible;
			}
		}

		public void SetDebts(IEnumerable<DebtInfo> data, int totalDebts)
		{
			// Null and empty input both collapse to SetDebts(null, 0). For example, an empty list
			// with totalDebts 3 still reaches payView as no debts and a total of 0.
			if (data != null && data.Count() > 0)
			{
				payView.SetDebts(data.ToList(), totalDebts);
			}
			else
			{
				payView.SetDebts(null, 0);
			}
		}

		public void ShowDialog(string title, string description, string btnTitle, Action btnAction, DomainConstants.DialogType type)
        {
			this.CreateAndShowSimpleDialog(title, description, btnTitle, btnAction, type);
		}

		/// <summary>
		/// Builds a two-button caution dialog. The description and both button labels are
		/// localization keys resolved here, while the title goes to BaseErrorDialog as given.
		/// </summary>
		public void ShowExitDialog(string title, string description, string btnTitle, string btnCancel, Action btnAction, DomainConstants.DialogType type)
		{
			var dialog = new BaseErrorDialog(DomainConstants.DialogType.BASE_CAUTION, title);
			var customView = this.LayoutInflater.Inflate(Resource.Layout.Dialog_Caution_Buttons, null);

			var textDescription = customView.FindViewById<TextView>(Resource.Id.TextViewDescription);
			var textDelete = customView.FindViewById<Button>(Resource.Id.ButtonDelete);
			var textCancel = customView.FindViewById<Button>(Resource.Id.ButtonCancel);

			// The confirm button dismisses the dialog first and then runs btnAction; cancel only
			// dismisses.
			textDelete.Click += (e, o) =>
			{
				dialog.Dismiss();
				btnAction.Invoke();
			};

			textCancel.Click += (e, o) =>
			{
				dialog.Dismiss();
			};

			textDescription.Text = LocalizationExtension.GetLocalizedString(description);
			textDelete.Text = LocalizationExtension.GetLocalizedString(btnTitle);
			textCancel.Text = LocalizationExtension.GetLocalizedString(btnCancel);

			dialog.SetContent(customView);

			// The dialog is shown through a new transaction on FragmentManager under the tag
			// "webview_dialog".
			var fr = this.FragmentManager.BeginTransaction();
			dialog.Show(fr, "webview_dialog");
		}
	}
}
