/*
 * Names two members, XatbotUrlsCA and XatbotUrlsEs, implicitly valued 0 and 1.
 */
namespace DRADETO.Domain.Model.Xatbot
{
    public enum XatbotUrls
    {
        XatbotUrlsCA,
        XatbotUrlsEs
    }
}
