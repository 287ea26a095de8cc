/*
 * Contract for onboarding: it loads the list of pages and selects the current one by index.
 */
using DRADETO.Domain.Model.Onboarding;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Onboarding;

public interface OnboardingUI : IBaseUI
{
    void LoadOnboardingInfo(List<OnboardingPage> pages);

    void SetCurrentPage(int currentPage);
}
