/*
 * Groups three payment enums. PaymentStates and SearchBy set every value explicitly, so each
 * number stays fixed even if the members are reordered.
 */
namespace DRADETO.Domain.Model.Payments
{
    public enum PaymentMethods
    {
        CARD,
        BIZUM,
        ACCOUNT,
    }

    public enum PaymentStates
    {
        OTHER = 0,
        PAGAMENT_ERROR = 1,
        PAGAMENT_CANCELLAT = 2,
        TRAMITANT = 3,
        TRAMITAT = 4,
        TRAMITACIO_ERROR = 5,
        PAGAMENT_CORRECTE = 6,
        PENDENT_PAGAR = 7,
        ESPERANT_DECISIO_ENTITAT = 8
    }

    public enum SearchBy
    {
        /// <summary>
        /// NONE is -1, outside the non-negative values of the two real search criteria.
        /// </summary>
        NONE = -1,
        REFERENCE = 0,
        RECEIPT = 1
    }
}
