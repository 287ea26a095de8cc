/*
 * Navigator for the PDF screen; adds nothing to IBaseNavigator.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface IPDFNavigator : IBaseNavigator
{
}
