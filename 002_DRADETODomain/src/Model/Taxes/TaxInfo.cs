/*
 * Describes one tax topic for display: icons, text, a button label, two links and its TaxType,
 * plus whether a chatbot is offered, with its title and button.
 */
namespace DRADETO.Domain.Model.Taxes
{
    public class TaxInfo
    {
        public string Icon { get; set; }
        public string TaxIcon { get; set; }    
        public string Description { get; set; }
        public string ButtonText { get; set; }
        public string Url { get; set; }
        public string UrlInfo { get; set; }
        public TaxType Type { get; set; }
        public bool XatBotAvailable { get; set; }
        public string XatbotTitle { get; set; }
        public string XatbotButton { get; set; }
    }
}
