/*
 * Navigation contract for the CSV screen: close it or show a CSV passed as a string.
 */
using Presentation.Navigation.Base;

namespace DRADETO.Presentation.Navigation;

public interface ICSVNavigator : IBaseNavigator
{
    void Close();
    void ShowCSV(string base64String);
}
