/*
 * View contract for help, told when the language changes.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Help;

public interface HelpUI : IBaseUI
{
    void LanguageChanged();
}
