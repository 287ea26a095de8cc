/*
 * Contract for the personal-data screen: it receives a User, sets the notification layout from
 * three flags, and returns a notification address id.
 */
using DRADETO.Domain;
using DRADETO.Domain.Model.MyData;
using global::Presentation.UI.Base;

namespace DRADETO.Presentation.UI.Features.MyData
{
    public interface MyDataUI : IBaseUI
    {
        void SetMyData(User data);

        void SetElectronicNotificationLayout(bool electronicNotification, bool notices, User data, bool obligatory);

        string GetNotificationAddressId();

        void ShowDialog(string title, string description, string btnTitle, Action btnAction,
            DomainConstants.DialogType type);
    }
}
