/*
 * View contract of the NoInternet screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.NoInternet;

public interface NoInternetUI : IBaseUI
{
}
