/*
 * Handles the income tax screen: back navigation, plus two warning dialogs. One dials a fixed
 * phone number and the other opens a given URL in the browser. Each action runs only in its
 * dialog's continue callback, so cancelling does nothing.
 */
using DRADETO.Domain;
using DRADETO.Presentation.Navigation;
using Microsoft.Maui.ApplicationModel.Communication;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.IncomeTaxReturn;

public class IncomeTaxPresenter : BasePresenter<IncomeTaxUI, IIncomeTaxNavigator>
{
    public override void OnCreate()
    {
        base.OnCreate();
    }

    public void GoBack()
    {
        this.navigator.GoBack();
    }

    public void OpenPhone()
    {
        string title = "IncomeTax.TelephoneDialog.Title";
        string content = "IncomeTax.TelephoneDialog.Content";
        string continueButton = "IncomeTax.TelephoneDialog.ContinueButton.Text";
        string cancelButton = "IncomeTax.TelephoneDialog.CancelButton.Text";
        this.View.ShowExitDialog(
            title,
            content,
            continueButton,
            cancelButton,
            () =>
            {
                // Runs only after the user confirms the dialog.
                string formattedNumber = "900123456";
                PhoneDialer.Open(formattedNumber);
            }, DomainConstants.DialogType.Warning);
    }

    public void OpenExitDialog(string url)
    {
        string title = "Webview.Dialog.Title.Text";
        string content = "Webview.Dialog.Description.Text";
        string continueButton = "Webview.Dialog.Continue.Text";
        string cancelButton = "Webview.Dialog.Cancel.Text";
        this.View.ShowExitDialog(
            title,
            content,
            continueButton,
            cancelButton,
            () =>
            {
                // The lambda captures the url, and it is opened only when the user confirms.
                this.OpenBrowser(url);
            }, DomainConstants.DialogType.Warning);
    }

    private void OpenBrowser(string url)
    {
        this.navigator.OpenBrowser(url);
    }
}
