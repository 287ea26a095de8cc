/*
 * Checks signing in and signing out. SignIn goes through the simulated identity flow, while the
 * web-flow test drives the Login and Identity presenters and hands Identity the text between the
 * page's pre tags, as a web view would. The sign-out test signs out from MoreOptions. It then puts
 * the old token back on the session just long enough to see the server reject it with 401, and
 * clears it again.
 */
using System.Text.RegularExpressions;
using DRADETO.Domain;
using DRADETO.Domain.Model;
using DRADETO.Domain.Services;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using DRADETO.Presentation.UI.Features.Login;
using DRADETO.Presentation.UI.Features.Main;
using DRADETO.Presentation.UI.Features.MoreOptions;
using ServiceLocator;

namespace DRADETO.Tests;

[Collection("app")]
public class SignInTests
{
    [Fact]
    public void Simulated_sign_in_gives_the_session_the_taxpayer_typed()
    {
        Screens.SignIn("12345678Z");

        var session = Locator.Current.GetService<AppSession>();
        Assert.Equal(LoginType.Logged, session.LoginType);
        Assert.Equal("12345678Z", Locator.Current.GetService<GetUserUseCase>().Execute().NIF);
    }

    [Fact]
    public void Identity_web_flow_signs_the_taxpayer_in_and_goes_to_main()
    {
        // Starts from the Splash with FirstTime false, which routes to Login before the Login
        // screen is opened here.
        StartTests.Start(false);
        var (login, _, loginNavigator) = Screens.Open<LoginPresenter, LoginUI, ILoginNavigator>();
        login.OnCreate();
        login.AccessClicked(false, false);
        // AccessClicked(false, false) gives OpenIdentity a second argument of false.
        Assert.False((bool)loginNavigator.WaitFor("OpenIdentity")[1]);
        var (identity, view, identityNavigator) = Screens.Open<IdentityPresenter, IdentityUI, IIdentityNavigator>();
        // The login presenter is the parent, so the identity result reaches it and leads to
        // GoMain.
        identity.SetParentPresenter(login, false);
        identity.OnCreate();
        var url = (string)view.WaitFor("OpenUrl")[0];
        Assert.Equal(DomainConstants.IdentityUrl, url);
        // The page the web view shows once Jordi (contact data confirmed lately) identifies.
        var page = new HttpClient().GetStringAsync($"{url}?nif=12345678Z").Result;
        // Without RegexOptions.Singleline the dot does not cross line breaks, so the pre block
        // must fit on one line. No SimulateClicked follows, and SimulatedUser stays false.
        identity.SetLoginInfo(System.Net.WebUtility.HtmlDecode(Regex.Match(page, "<pre>(.*?)</pre>").Groups[1].Value));

        identityNavigator.WaitFor("Close");
        loginNavigator.WaitFor("GoMain");
        var session = Locator.Current.GetService<AppSession>();
        Assert.Equal((LoginType.Logged, "Jordi", false), (session.LoginType, session.User.Nombre, session.SimulatedUser));
    }

    [Fact]
    public async Task Sign_out_ends_the_session_on_the_server_and_in_the_app()
    {
        Screens.SignIn("00000000T");
        var session = Locator.Current.GetService<AppSession>();
        var (tokenType, token) = (session.TokenType, session.AccesToken);
        // The biometric double is registered before MoreOptions is resolved, so its calls during
        // sign-out are only recorded.
        Locator.CurrentMutable.RegisterConstant(Recorder.For<IBiometricService>());
        var (more, moreView, _) = Screens.Open<MoreOptionsPresenter, MoreOptionsUI, IMoreOptionsNavigator>();
        more.OnResume();
        Assert.Equal(new object[] { true, "Marta" }, moreView.WaitFor("SetHeaderInfo"));
        more.HeaderActionBtnClicked();
        // HeaderActionBtnClicked signs out; the wait is for a header update whose first argument
        // is false.
        moreView.WaitFor("SetHeaderInfo", c => c[0] is false);
        more.OnDestroy();
        Assert.Equal(LoginType.Anonymous, session.LoginType);
        Assert.Equal(new object[] { false, "" }, moreView.Calls.Last(c => c.Name == "SetHeaderInfo").Args);

        // The token is gone on the server too: a call with it answers 401 and Main shows the no-session dialog.
        var (main, mainView, mainNavigator) = Screens.Open<MainPresenter, MainUI, IMainNavigator>();
        main.OnCreate();
        (session.TokenType, session.AccesToken) = (tokenType, token);
        Assert.Equal(401, (await Locator.Current.GetService<LogoutUseCase>().Execute()).ErrorCode);
        (session.TokenType, session.AccesToken) = (null, null);
        main.OnDestroy();
        var dialog = mainView.WaitFor("ShowDialog");
        Assert.Equal("General.NoSessionTitle.Text", dialog[0]);
        ((Action)dialog[3])();
        mainNavigator.WaitFor("ForceClose");
    }
}
