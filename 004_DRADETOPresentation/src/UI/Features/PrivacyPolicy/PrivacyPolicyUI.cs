/*
 * View contract of the PrivacyPolicy screen: only what IBaseUI declares.
 */
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.PrivacyPolicy;

public interface PrivacyPolicyUI : IBaseUI
{
}
