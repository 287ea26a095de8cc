/*
 * Lists seven help entry points, numbered implicitly from zero in declaration order.
 */
namespace DRADETO.Domain.Model.Help
{
    public enum HelpOption
    {
        FAQ,
        ENQUIRY_FORM,
        TECHNOLOGICAL_INCIDENTS,
        DRADETO_CALL_YOU,
        TELEPHONE_012,
        FIRST_STEPS_GUIDE,
        DIGITAL_CERTIFICATES,
    }
}
