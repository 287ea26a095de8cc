/*
 * Presenter for an office's detail screen: it opens the device map at given coordinates and
 * decides how a new-appointment request goes on. Depending on the office type and a banner flag
 * from local config, it shows an income-tax dialog, a three-button dialog, or goes straight on.
 * Anonymous users are then asked to identify. It receives the identity callbacks itself, marking
 * the session as logged and continuing to the appointment flow.
 */
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Maps;
using DRADETO.Domain.UseCase;
using DRADETO.Presentation.Navigation;
using DRADETO.Presentation.UI.Features.Identity;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices.Sensors;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Presentation.UI.Features.OfficeDetail;

public class OfficeDetailPresenter : BasePresenter<OfficeDetailUI, IOfficeDetailNavigator>, IIDentityReceiver
{
    private OfficeData office;

    private readonly AppSession appSession;

    private readonly GetLocalConfigUseCase getLocalConfigUseCase;

    public OfficeDetailPresenter()
    {
        this.appSession = Locator.Current.GetService<AppSession>();
        this.getLocalConfigUseCase = Locator.Current.GetService<GetLocalConfigUseCase>();
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }

    public void CloseClicked()
    {
        this.navigator.Close();
    }

    public async void ArriveClicked(double latitude, double longitude)
    {
        await Map.OpenAsync(new Location(latitude, longitude));
    }

    public void NewDateClicked()
    {
        // The office must be set through SetOfficeData before this runs. Offices of type "R"
        // always get the income-tax dialog, whose cancel button has no action.
        if (this.office.OfficeType == "R")
        {
            this.View.ShowDialog("OfficeDetail.NewDate.IncomeTaxDialog.Title", "OfficeDetail.NewDate.IncomeTaxDialog.Text", "OfficeDetail.NewDate.IncomeTaxDialog.ContinueBtn.Text", () => this.navigator.GoToIncomeTax(), "OfficeDetail.NewDate.IncomeTaxDialog.CancelBtn.Text", null);
        }
        else
        {
            // Comparing with true treats missing config Data as an inactive banner.
            if (this.getLocalConfigUseCase.Execute().Data?.IsBannerActive == true)
            {
                this.View.ShowThreeButtonDialog(
                    () => this.navigator.GoToIncomeTax(),
                    () => this.GoNewDate());
            }
            else
            {
                this.GoNewDate();
            }
        }
    }

    private void GoNewDate()
    {
        if (this.appSession.LoginType != LoginType.Logged)
        {
            // Continuing without identifying still reaches the appointment flow; identifying
            // passes this presenter as the receiver of the result.
            this.View.ShowDialog("Appointment.NoIdentificationDialog.Title",
                "Appointment.NoIdentificationDialog.Description",
                "Appointment.NoIdentificationDialog.ButtonIdentify.Text",
                () => this.navigator.OpenIdentity(this),
                "Appointment.NoIdentificationDialog.ButtonContinueWithoutIdentifying.Text",
                () => this.navigator.GoNewDate());
        }
        else
        {
            this.navigator.GoNewDate();
        }
    }

    public void SetOfficeData(OfficeData office)
    {
        this.office = office;
    }

    void IIDentityReceiver.UserLogged()
    {
        this.appSession.LoginType = LoginType.Logged;
        this.navigator.GoNewDate();
    }

    /// <summary>
    /// An identity error leaves the user on this screen with no further action.
    /// </summary>
    void IIDentityReceiver.UserError()
    { }
}
