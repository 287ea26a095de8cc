/*
 * Presenter for a single news item. SetData stores the item and must run before OnCreate hands it
 * to the view; the show action passes the same item to the navigator.
 */
using DRADETO.Domain.Model.News;
using DRADETO.Presentation.Navigation;
using Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.NewDetail;
public class NewDetailPresenter : BasePresenter<NewDetailUI, INewDetailNavigator>
{
    NewInfo? data;

    public NewDetailPresenter()
    {

    }

    public void SetData(NewInfo data)
    {
        this.data = data;
    }

    public override void OnCreate()
    {
        base.OnCreate();
        View.SetNew(this.data);
    }

    public void BackClicked()
    {
        this.navigator.Close();
    }

    public void ShowClicked()
    {
        this.navigator.ShowNew(this.data);
    }
}
