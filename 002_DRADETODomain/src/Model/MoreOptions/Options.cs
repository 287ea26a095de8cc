/*
 * Declares two separate enums: OptionType sorts entries into five categories, and Options lists
 * fifteen individual entries. Nothing in these two types links an entry to its category.
 */
namespace DRADETO.Domain.Model.MoreOptions
{
    public enum OptionType
    {
        PersonalInfo,
        Management,
        Assistance,
        App,
        Configuration
    }

    public enum Options
    {
        MyData,
        Tributs,
        News,
        SearchCSV,
        MyDocuments,
        Help,
        Settings,
        Privacy,
        Accessibility,
        Simulators,
        ViewGoodsAndAuctions,
        VirtualAssistant,
        NotaryDeclaration,
        Certificates,
        DigitalCertificates
    }
}
