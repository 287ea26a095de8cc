/*
 * Drives the login choice screen. Each button passes its choice to the presenter as two flags, and
 * a language spinner re-runs the translations when the language changes. ApplyTranslates fills
 * titles, labels and accessibility descriptions, then overwrites the descriptions of the two
 * visible options. The simulate option is wired like the others but hidden once the views are
 * bound.
 */
using Android.Views;
using Android.Widget;
using DRADETO.Domain.Localization;
using DRADETO.Droid.UI.Base;
using DRADETO.Droid.UI.Controls;
using DRADETO.Droid.Utils;
using Application = Android.App.Application;
using DRADETO.Presentation.UI.Features.Login;

namespace DRADETO.Droid.UI.Features.Login;

public class LoginFragment : DRADETOBaseFragment<LoginPresenter>, LoginUI
{
    private TextView title;
    private TextView content;
    private LanguageSpinner languageSpinner;
    private Button selectUserButton;
    private Button anonymousUserButton;
    private Button simulateUserButton;
    /// <summary>
    /// These hold the last choice sent to AccessClicked: the specific, anonymous and simulate
    /// buttons send (false,false), (true,false) and (false,true).
    /// </summary>
    private bool anonymous;
    private bool simulate;
    private ImageView dradetoLogo;

    internal static LoginFragment NewInstance()
    {
        return new LoginFragment();
    }

    protected override void AssingPresenterView()
    {
        presenter.View = this;
    }

    protected override int GetFragmentLayout()
    {
        return Resource.Layout.fragment_login;
    }

    protected override void AssingViews(View view)
    {
        title = view.FindViewById<TextView>(Resource.Id.loginCatAppLabel);
        content = view.FindViewById<TextView>(Resource.Id.loginCatAppContent);
        languageSpinner = view.FindViewById<LanguageSpinner>(Resource.Id.loginLanguageSpinner);
        selectUserButton = view.FindViewById<Button>(Resource.Id.loginSpecificButton);
        simulateUserButton = view.FindViewById<Button>(Resource.Id.loginSimulateButton);
        anonymousUserButton = view.FindViewById<Button>(Resource.Id.loginAnonymousButton);
        dradetoLogo = view.FindViewById<ImageView>(Resource.Id.imageView8);


        selectUserButton.Click += (object e, EventArgs o) =>
        {
            anonymous = false;
            simulate = false;
            presenter.AccessClicked(anonymous, simulate);
        };
        anonymousUserButton.Click += (object e, EventArgs o) =>
        {
            anonymous = true;
            simulate = false;
            presenter.AccessClicked(anonymous, simulate);
        };
        simulateUserButton.Click += (object e, EventArgs o) =>
        {
            anonymous = false;
            simulate = true;
            presenter.AccessClicked(anonymous, simulate);
        };
        // A language change re-runs ApplyTranslates, so every text, including the spinner's own
        // description, switches at once.
        languageSpinner.LanguageChanged += (object o, EventArgs e) =>
        {
            ApplyTranslates();
        };
            title.SetAccessibilityHeadingApi(true);
        title.Focusable = true;
        // The button stays in the layout but is removed from display, so only two options are
        // offered.
        simulateUserButton.Visibility = ViewStates.Gone;
    }


    protected override void ApplyTranslates()
    {
        base.ApplyTranslates();

        title.Text = "Login.Title".GetLocalizedString();
        content.Text = "Login.Content".GetLocalizedString();

        selectUserButton.Text = "Login.SpecificUser.Text".GetLocalizedString();
        // The template takes the option name, its position and the total; here each button is
        // numbered out of three.
        selectUserButton.ContentDescription = string.Format("Login.OptionTemplate.AccesibilityText".GetLocalizedString(), "Login.SpecificUser.Text".GetLocalizedString(), "1", "3");
        anonymousUserButton.Text = "Login.AnonymousUser.Text".GetLocalizedString();
        anonymousUserButton.ContentDescription = string.Format("Login.OptionTemplate.AccesibilityText".GetLocalizedString(), "Login.AnonymousUser.Text".GetLocalizedString(), "2", "3");
        simulateUserButton.Text = "Login.SimulateUser.Text".GetLocalizedString();
        simulateUserButton.ContentDescription = string.Format("Login.OptionTemplate.AccesibilityText".GetLocalizedString(), "Login.SimulateUser.Text".GetLocalizedString(), "3", "3");

        dradetoLogo.ContentDescription = "Login.DRADETOLogo.AccessibilityText".GetLocalizedString();
        var selectedLang = LocalizationExtension.GetSelectedLang();
        // Any language other than CA is described with the ES label.
        languageSpinner.ContentDescription = selectedLang != Language.LanguageCA
            ? string.Format("Control.LanguageSpinner.AccesibilityText".GetLocalizedString(), "Control.LanguageES.Text".GetLocalizedString())
            : string.Format("Control.LanguageSpinner.AccesibilityText".GetLocalizedString(), "Control.LanguageCA.Text".GetLocalizedString());
        // Must run last, because it replaces the descriptions just set on the two visible buttons.
        ApplyAccesibilityToLoginOptions();
    }

    /// <summary>
    /// Puts the option name first and passes an empty name to the template, numbering the options
    /// out of two. For example, anonymous gets its label, a space, then the template filled with
    /// "", "2", "2". The simulate description keeps its out-of-three numbering.
    /// </summary>
    private void ApplyAccesibilityToLoginOptions()
    {
        this.selectUserButton.ContentDescription = "Login.SpecificUser.Text".GetLocalizedString() + " " + string.Format("Login.OptionTemplate.AccesibilityText".GetLocalizedString(), "", "1", "2");
        this.anonymousUserButton.ContentDescription = "Login.AnonymousUser.Text".GetLocalizedString() + " " + string.Format("Login.OptionTemplate.AccesibilityText".GetLocalizedString(), "", "2", "2");
    }
}
