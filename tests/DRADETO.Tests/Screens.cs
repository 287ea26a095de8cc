using Presentation.Navigation.Base;
using Presentation.UI.Base;
using ServiceLocator;

namespace DRADETO.Tests;

/// <summary>Opens a screen as 003 does: the presenter from the locator, the view handed to it, the navigator a double.</summary>
public static class Screens
{
    public static (TPresenter Presenter, Recorder View, Recorder Navigator) Open<TPresenter, TUI, TNavigator>()
        where TPresenter : BasePresenter<TUI, TNavigator>
        where TUI : class, IBaseUI
        where TNavigator : class, IBaseNavigator
    {
        var navigator = Recorder.For<TNavigator>();
        Locator.CurrentMutable.RegisterConstant(navigator);
        var presenter = Locator.Current.GetService<TPresenter>();
        var view = Recorder.For<TUI>();
        presenter.View = view;
        return (presenter, Recorder.Of(view), Recorder.Of(navigator));
    }
}
