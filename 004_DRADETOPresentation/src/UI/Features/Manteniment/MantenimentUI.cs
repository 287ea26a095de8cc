/*
 * View contract of the Manteniment screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Manteniment;

public interface MantenimentUI : IBaseUI
{
}
