using System.Text.RegularExpressions;
using DRADETO.Domain;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Presentation.Navigation.Base;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Tests;

/// <summary>Opens a screen as 003 does: the presenter from the locator, the view handed to it, the navigator a double.</summary>
public static class Screens
{
    public static (TPresenter Presenter, Recorder View, Recorder Navigator) Open<TPresenter, TUI, TNavigator>()
        where TPresenter : BasePresenter<TUI, TNavigator>
        where TUI : class, IBaseUI
        where TNavigator : class, IBaseNavigator
    {
        var navigator = Recorder.For<TNavigator>();
        Locator.CurrentMutable.RegisterConstant(navigator);
        var presenter = Locator.Current.GetService<TPresenter>();
        var view = Recorder.For<TUI>();
        presenter.View = view;
        return (presenter, Recorder.Of(view), Recorder.Of(navigator));
    }

    /// <summary>
    /// Signs a seed taxpayer in through the Identity screen as the simulated flow does: the identity page's
    /// answer handed to the presenter, then the simulated login with the NIF typed.
    /// </summary>
    public static void SignIn(string nif)
    {
        var (identity, _, _) = Open<IdentityPresenter, IdentityUI, IIdentityNavigator>();
        var receiver = Recorder.For<IIDentityReceiver>();
        identity.SetParentPresenter(receiver, true);
        using var http = new HttpClient();
        var page = http.GetStringAsync($"{DomainConstants.IdentitySimulateUrl}?nif={nif}").Result;
        identity.SetLoginInfo(System.Net.WebUtility.HtmlDecode(Regex.Match(page, "<pre>(.*?)</pre>", RegexOptions.Singleline).Groups[1].Value));
        identity.SimulateClicked(nif);
        Recorder.Of(receiver).WaitFor(nameof(IIDentityReceiver.UserLogged));
    }

    /// <summary>The text of a PDF the app was handed (base64), as the stub back end writes it.</summary>
    public static string PdfText(object base64) => System.Text.Encoding.Latin1.GetString(Convert.FromBase64String((string)base64));
}
