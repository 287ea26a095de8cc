/*
 * View contract of the Simulators screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Simulators;

public interface SimulatorsUI : IBaseUI
{
}
