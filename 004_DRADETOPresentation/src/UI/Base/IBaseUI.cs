namespace Presentation.UI.Base;

public interface IBaseUI
{
}
