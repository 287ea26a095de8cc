/*
 * View contract for an external web screen that opens a URL.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.ExternalWeb;

public interface ExternalWebUI : IBaseUI
{
    void OpenUrl(string url);
}
