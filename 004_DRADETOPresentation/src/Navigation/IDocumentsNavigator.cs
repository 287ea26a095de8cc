/*
 * Navigation contract for documents: close, or load a PDF string with a view-only flag.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;
public interface IDocumentsNavigator : IBaseNavigator
{
    void Close();

    void LoadPDF(string base64String, bool isViewOnly);
}
