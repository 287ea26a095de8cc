/*
 * Names the five top-level states of the main screen, implicitly numbered zero to four.
 */
namespace DRADETO.Domain.Model.Main
{
    public enum MainState
    {
        HOME,
        PAY,
        APPOINTMENT,
        OFFICES,
        MORE
    }
}
