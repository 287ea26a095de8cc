/*
 * Reads a news feed for a language and turns each item into a NewInfo. Titles and descriptions are
 * trimmed, and links outside a fixed site prefix are flagged External. Publication dates are
 * parsed in a fixed format, and only JPEG enclosures become image links.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DRADETO.Data.Repository.Base;
using DRADETO.Domain.Model.News;
using DRADETO.Domain.Repository;
using DRADETO.Data.Model.News;
using System.Globalization;

namespace DRADETO.Data.Repository;

public class NewsRepository : ApiBaseService, INewsRepository
{
    public async Task<IEnumerable<NewInfo>> GetNews(string lang)
    {

        // Only the feed template and the language are used; no shared endpoint is prefixed.
        var url = string.Format(DataConstants.NewsUrl, lang);

        // Unlike the other plain calls, this one sets the seventh positional option to true.
        var response = await MakeHttpCall<NewsResponse, string>(url, 
                                                        HttpVerbMethod.Get, 
                                                        null, 
                                                        false, 
                                                        false, 
                                                        "application/json", 
                                                        true)
                                    .ConfigureAwait(false);

        HandleError(response);

        var news = new List<NewInfo>();

        // Expects a weekday abbreviation, a two-digit day, a month abbreviation, a four-digit
        // year, 24-hour time and an offset such as +01:00. ParseExact with the invariant culture
        // throws FormatException on anything else.
        var parseFormat = "ddd, dd MMM yyyy HH:mm:ss zzz";

        foreach(var item in response.channel.item)
        {
            var notice = new NewInfo();
            notice.Title = item.title.Trim();
            notice.Link = item.link;
            // Links without the site prefix are marked External; all others keep the default
            // value.
            if (!notice.Link.StartsWith("https://tax-agency.example")) notice.External = true;
            notice.Description = item.description.Trim();
            // A blank or whitespace-only date leaves PubDate at its default.
            if (item.pubDate.Trim().Length > 0) 
                notice.PubDate = DateTime.ParseExact(item.pubDate.Trim(), parseFormat, CultureInfo.InvariantCulture);
            // The type match is exact and case-sensitive, so enclosures of any other type get no
            // ImageLink.
            if (item.enclosure != null && item.enclosure.type.Equals("image/jpeg"))
                notice.ImageLink = item.enclosure.url;
            news.Add(notice);
        }

        return news;

    }
}
