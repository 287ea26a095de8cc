/*
 * IWebPaymentReceiver receives the finished or cancelled outcome of a payment, and WebPaymentUI
 * opens a URL and shows dialogs with an optional close action.
 */
using DRADETO.Domain;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.WebPayment;

public interface IWebPaymentReceiver
{
    void PayFinished();
    void PayCancelled();
}

public interface WebPaymentUI : IBaseUI
{
    void OpenUrl(string url);

    void ShowDialog(
        string title,
        string description,
        string btnTitle,
        Action btnAction,
        DomainConstants.DialogType type,
        Action? btnClose = null);
}
