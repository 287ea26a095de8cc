/*
 * Offers crash reporting through an Init method and recording an error message string.
 */
namespace DRADETO.Domain.Services
{
    public interface ICrashlyticsService
    {
        void Init();
        void RecordError(string error);
    }
}
