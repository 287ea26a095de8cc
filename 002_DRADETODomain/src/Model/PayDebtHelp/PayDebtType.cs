/*
 * Distinguishes two input modes, ScanMode valued 0 and ManualMode valued 1.
 */
namespace DRADETO.Domain.Model.PayDebtHelp
{
    public enum PayDebtType
    {
        ScanMode,
        ManualMode
    }
}
