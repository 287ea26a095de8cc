/*
 * Opens a given address through the platform launcher without waiting for it, for the maintenance
 * screen's view to use.
 */
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;
using Microsoft.Maui.ApplicationModel;

namespace DRADETO.Presentation.UI.Features.Manteniment;

public class MantenimentPresenter : BasePresenter<MantenimentUI, IMantenimentNavigator>
{
  public MantenimentPresenter()
  {
  }

  public override void OnCreate()
  {
    base.OnCreate();
  }

  public void OpenUrl(string url)
  {
    Launcher.OpenAsync(new Uri(url));
  }
}
