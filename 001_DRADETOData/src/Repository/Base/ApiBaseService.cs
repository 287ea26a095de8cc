/*
 * Base of every API repository: sends the call with HttpClient and reads the answer into the
 * BaseResponse envelope (JSON, or the RSS XML of the news feed), or into the bytes of a file.
 * HTTP errors come back in the envelope; HandleError turns them into an ApiException.
 */
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using DRADETO.Data.Model;
using DRADETO.Domain.Messages;
using DRADETO.Domain.Model;
using DRADETO.Domain.Model.Base;
using Messenger;
using Newtonsoft.Json;
using ServiceLocator;

namespace DRADETO.Data.Repository.Base
{
    public class ApiBaseService
    {
        public enum HttpVerbMethod
        {
            Get,
            Post,
            Put
        }

        private static readonly HttpClient httpClient = new HttpClient { Timeout = DataConstants.ApiTimeout };

        /// <summary>
        /// Sends the call and reads the answer into TResp.
        /// </summary>
        /// <param name="session">Sends the session token of AppSession in the Authorization header.</param>
        /// <param name="rawBody">Sends the body as it is (its ToString) instead of serializing it to JSON.</param>
        /// <param name="contentType">Content type of the body sent.</param>
        /// <param name="xmlResponse">The answer is XML (the RSS feed), read through Newtonsoft's XML to JSON naming.</param>
        /// <param name="noCache">Asks that the answer not come from a cache.</param>
        /// <param name="recaptchaHeaderValue">reCAPTCHA token, sent in the recaptcha header when not empty.</param>
        protected async Task<TResp> MakeHttpCall<TResp, TReq>(string url, HttpVerbMethod verb, TReq body = default,
                                                              bool session = false, bool rawBody = false,
                                                              string contentType = "application/json", bool xmlResponse = false,
                                                              bool noCache = false, string recaptchaHeaderValue = "")
            where TResp : BaseResponse, new()
        {
            var request = new HttpRequestMessage(GetMethod(verb), url);
            if (!xmlResponse) request.Headers.Accept.ParseAdd("application/json");
            if (session) AddSessionHeader(request);
            if (noCache) request.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
            if (!string.IsNullOrEmpty(recaptchaHeaderValue)) request.Headers.TryAddWithoutValidation("recaptcha", recaptchaHeaderValue);
            if (body != null)
                request.Content = new StringContent(rawBody ? body.ToString() : JsonConvert.SerializeObject(body), Encoding.UTF8, contentType);

            var httpResponse = await Send(request).ConfigureAwait(false);
            var text = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);

            TResp response = null;
            try
            {
                if (xmlResponse && httpResponse.IsSuccessStatusCode)
                    text = XmlToJson(text);
                // An error envelope's null content leaves a value-typed content (bool) at its default.
                response = JsonConvert.DeserializeObject<TResp>(text, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (Exception ex) when (ex is JsonException || ex is System.Xml.XmlException)
            {
                // An answer that is not the envelope (an error page) leaves the HTTP status to tell the error.
            }
            response ??= new TResp();
            response.httpStatus = (int)httpResponse.StatusCode;
            return response;
        }

        protected Task<TResp> MakeSessionHttpCall<TResp, TReq>(string url, HttpVerbMethod verb, TReq body = default)
            where TResp : BaseResponse, new()
        {
            return MakeHttpCall<TResp, TReq>(url, verb, body, true);
        }

        /// <summary>
        /// Downloads a file: its bytes and content type, or the error envelope of a failed answer.
        /// </summary>
        protected async Task<TResp> MakeHttpBinaryCall<TResp>(string url, HttpVerbMethod verb)
            where TResp : FileResponseData, new()
        {
            var httpResponse = await Send(new HttpRequestMessage(GetMethod(verb), url)).ConfigureAwait(false);
            var bytes = await httpResponse.Content.ReadAsByteArrayAsync().ConfigureAwait(false);

            var response = new TResp { httpStatus = (int)httpResponse.StatusCode };
            if (httpResponse.IsSuccessStatusCode)
            {
                response.data = bytes;
                response.contentType = httpResponse.Content.Headers.ContentType?.MediaType;
            }
            else
            {
                try { JsonConvert.PopulateObject(Encoding.UTF8.GetString(bytes), response); }
                catch (JsonException) { }
            }
            return response;
        }

        protected async Task<string> DownloadBase64Image(string url)
        {
            var response = await MakeHttpBinaryCall<FileResponseData>(url, HttpVerbMethod.Get).ConfigureAwait(false);
            HandleError(response);
            return Convert.ToBase64String(response.data);
        }

        /// <summary>
        /// Throws an ApiException for an error answer (HTTP status not 2xx or errorCode not 0), publishing
        /// Api401Message first for a 401; returns no messages otherwise.
        /// </summary>
        protected IEnumerable<ErrorMessage> HandleError(BaseResponse response)
        {
            bool httpOk = response.httpStatus >= 200 && response.httpStatus < 300;
            if (httpOk && response.errorCode == 0)
                return new List<ErrorMessage>();

            int code = response.errorCode != 0 ? response.errorCode : response.httpStatus;
            if (response.httpStatus == 401 || code == 401)
                Locator.Current.GetService<IMessenger>()?.Publish(new Api401Message(this));

            throw new ApiException
            {
                Code = code,
                Error = response.errorMessage,
                TitleError = response.errorTitle ?? "ERROR.GENERIC.ERROR.Title",
                SubtitleError = response.errorMessage ?? "ERROR.GENERIC.ERROR.Description"
            };
        }

        private static async Task<HttpResponseMessage> Send(HttpRequestMessage request)
        {
            try
            {
                return await httpClient.SendAsync(request).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
            {
                throw new NoConnectionException("ERROR.NOCONNECTION.Title", "ERROR.NOCONNECTION.Description");
            }
        }

        private static void AddSessionHeader(HttpRequestMessage request)
        {
            var appSession = Locator.Current.GetService<AppSession>();
            if (!string.IsNullOrEmpty(appSession?.AccesToken))
                request.Headers.TryAddWithoutValidation("Authorization", appSession.TokenType + " " + appSession.AccesToken);
        }

        private static HttpMethod GetMethod(HttpVerbMethod verb)
        {
            return verb switch
            {
                HttpVerbMethod.Post => HttpMethod.Post,
                HttpVerbMethod.Put => HttpMethod.Put,
                _ => HttpMethod.Get
            };
        }

        /// <summary>
        /// Turns the RSS document into the JSON of its root's content (channel...), with the @attribute and
        /// prefix:name keys of Newtonsoft's XML conversion; items always come as a list, and an element
        /// with text (CDATA or with attributes, like guid) comes as that text alone.
        /// </summary>
        private static string XmlToJson(string xml)
        {
            var document = XDocument.Parse(xml);
            foreach (var element in document.Descendants().Where(e => !e.HasElements && e.Value.Length > 0).ToList())
            {
                var text = element.Value;
                element.RemoveAll();
                element.Value = text;
            }
            XNamespace json = "http://james.newtonking.com/projects/json";
            foreach (var item in document.Descendants("item"))
                item.SetAttributeValue(json + "Array", "true");
            return JsonConvert.SerializeXNode(document.Root, Formatting.None, true);
        }
    }
}
