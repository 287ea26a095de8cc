/*
 * Extends BaseResponse with the single Channel that carries a feed.
 */
namespace DRADETO.Data.Model.News
{
    public class NewsResponse : BaseResponse
    {
        public Channel channel { get; set; }
    }
}
