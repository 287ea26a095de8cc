/*
 * View contract of the Login screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Login;

public interface LoginUI : IBaseUI
{
}
