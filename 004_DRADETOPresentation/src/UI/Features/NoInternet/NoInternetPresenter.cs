/*
 * Presenter for the offline screen; it adds no behaviour beyond the base presenter's creation
 * step.
 */
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.NoInternet;
public class NoInternetPresenter : BasePresenter<NoInternetUI, INoInternetNavigator>
{
    public NoInternetPresenter()
    {
    }

    public override void OnCreate()
    {
        base.OnCreate();
    }
}
