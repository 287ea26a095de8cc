/*
 * Contract for the payment screen, which sets its debt button from a LoginType.
 */
using DRADETO.Domain.Model;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.Pay;

public interface PayUI : IBaseUI
{
    void SetDebtButton(LoginType logged);
}
