/*
 * Offers an Init method plus tracking calls for screen views, tax types, button clicks and opening
 * the electronic channel.
 */
namespace DRADETO.Domain.Services
{
    public interface IAnalyticsService
    {
        void Init();
        void TrackScreenView(string viewName);
        void TrackTax(string taxType);
        void TrackButtonClicked(string buttonName);
        void TrackElectronicChannelOpened();
    }
}
