/*
 * Names three payment means. ACCOUNT and BIZUM have different integer values here than in
 * PaymentMethods.
 */
namespace DRADETO.Domain.Model.Pay
{
    public enum PayType
    {
        CARD,
        ACCOUNT,
        BIZUM
    }
}
