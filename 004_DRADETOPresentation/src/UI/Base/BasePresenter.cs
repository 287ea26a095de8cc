using Presentation.Navigation.Base;

namespace Presentation.UI.Base;

/// <summary>
/// Base of every presenter: the screen assigns itself to View, the navigator comes from the locator.
/// </summary>
public abstract class BasePresenter<TUI, TNavigator>
    where TUI : IBaseUI
    where TNavigator : IBaseNavigator
{
    protected readonly TNavigator navigator;

    protected BasePresenter()
    {
        navigator = ServiceLocator.Locator.Current.GetService<TNavigator>();
    }

    public TUI View { get; set; }

    public virtual void OnCreate()
    {
    }

    public virtual void OnResume()
    {
    }

    public virtual void OnDestroy()
    {
    }
}
