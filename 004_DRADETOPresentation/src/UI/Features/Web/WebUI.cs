/*
 * Contract for a web view: it opens a URL, shows dialogs, reports whether content is presented,
 * and clears the session.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Web;

public interface WebUI : IBaseUI
{
    void OpenUrl(string url);

    void ShowDialog(string title, string description, string btnTitle, Action btnAction,
        DomainConstants.DialogType type);

    bool ContentPresented();

    void CleanSession();
}
