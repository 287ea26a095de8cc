/*
 * Binds the PDF screen's navigation interface to the base navigator and adds no members.
 */
using DRADETO.Presentation.Navigation;
using Droid.Navigation;

namespace DRADETO.Droid.Navigation
{
    public class PDFNavigator :
        BaseNavigator,
        IPDFNavigator
    {
    }
}
