/*
 * One news item: title, link, description, optional publication date, image link, and whether the
 * link is External.
 */
namespace DRADETO.Domain.Model.News
{
    public class NewInfo
    {
        public string Title { get; set; }
        public string Link { get;set; }
        public string Description { get; set; }
        public DateTime? PubDate { get; set; }
        public string ImageLink { get; set; }
        public bool External { get; set; } 
    }
}
