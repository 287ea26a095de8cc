/*
 * Keeps one URL, which SetUrl must supply before OnCreate hands it to the view. OpenExternalUrl
 * passes that URL to the system launcher and closes this screen.
 */
using DRADETO.Presentation.Navigation;
using Microsoft.Maui.ApplicationModel;
using Presentation.UI.Base;
using System;

namespace DRADETO.Presentation.UI.Features.ExternalWeb;

public class ExternalWebPresenter : BasePresenter<ExternalWebUI, IExternalWebNavigator>
{
    private string url;

    public ExternalWebPresenter()
    {
    }

    public override void OnCreate()
    { 
        this.View.OpenUrl(this.url);
    }

    public void SetUrl(string url)
    {
        this.url = url;
    }

    public void OpenExternalUrl()
    {
        // The launch is started but not awaited, so the screen closes right away.
        Launcher.OpenAsync(new Uri(this.url));
        this.navigator.Close();
    }

    public void Close()
    {
        this.navigator.Close();
    }
}
