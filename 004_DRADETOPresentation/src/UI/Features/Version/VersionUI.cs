/*
 * Version contract with a single call that opens the market.
 */
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Version;

public interface VersionUI : IBaseUI
{
    void OpenMarket();
}
