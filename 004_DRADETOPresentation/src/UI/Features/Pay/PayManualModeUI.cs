/*
 * Implemented by PayManualModeFragment; adds nothing to what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Pay;

public interface PayManualModeUI : IBaseUI
{
}
