/*
 * Downloads a URL with an HTTP GET, parses the body into an HtmlAgilityPack document and times the
 * fetch. Failures come back inside the returned struct rather than as exceptions. The two Document
 * checks then inspect that parsed result for an rss or html element. The proxy and timeout given
 * to the constructor apply to every request made by the instance.
 */
namespace WebsiteOptimizationWizard
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Text;
    using HtmlAgilityPack;
    public class dalmeTiaWebRequests
    {
        /// <summary>
        /// On success IsError is false and LoadTime is set. A WebException fills RequestException,
        /// while any other exception fills ErrorMessage instead.
        /// </summary>
        public struct RequestResult
        {
            HtmlDocument _requestHTMLDoc;
            string _serverEncoding;
            long _loadTime;
            WebException _requestException;
            bool _isError;
            string _errorMessage;


            public HtmlDocument RequestHTMLDoc { get => _requestHTMLDoc; set => _requestHTMLDoc = value; }
            public string ServerEncoding { get => _serverEncoding; set => _serverEncoding = value; }
            public long LoadTime { get => _loadTime; set => _loadTime = value; }
            public WebException RequestException { get => _requestException; set => _requestException = value; }
            public bool IsError { get => _isError; set => _isError = value; }
            public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
        }

        /// <summary>
        /// A new WebProxy has a null Address, so GetURLDocument keeps the request's default proxy
        /// unless the constructor supplied one with an address.
        /// </summary>
        WebProxy _Proxy = new WebProxy();

        /// <summary>
        /// -1 means the HttpWebRequest default timeout is left unchanged.
        /// </summary>
        int _timeout = -1;

        public dalmeTiaWebRequests(int Timeout)
        {
            _timeout = Timeout;
        }

        public dalmeTiaWebRequests(WebProxy Proxy, int Timeout)
        {
            _Proxy = Proxy;
            _timeout = Timeout;
        }

        public bool DocumentIsRSS(RequestResult inResult)
        {
            // A default RequestResult has a null RequestHTMLDoc; the resulting exception is caught
            // and reported as false.
            try
            {
                if (inResult.RequestHTMLDoc.DocumentNode.SelectSingleNode("//rss") != null)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        public bool DocumentIsHTML(RequestResult inResult)
        {
            try
            {
                if (inResult.RequestHTMLDoc.DocumentNode.SelectSingleNode("//html") != null)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        public RequestResult GetURLDocument(string URL)
        {
            RequestResult result = new RequestResult();
            result.RequestHTMLDoc = new HtmlDocument();
            result.IsError = false;

            try {

                Stopwatch stopwatch = new Stopwatch();
                // Timing starts before the request is created, so LoadTime covers setup,
                // connection and reading the whole body; on failure it stays 0.
                stopwatch.Start();
                HttpWebRequest WRequest = (HttpWebRequest)WebRequest.Create(URL);

                if(_timeout != -1)
                {
                    WRequest.Timeout = _timeout;
                }

                if (_Proxy.Address != null)
                {
                    WRequest.Proxy = _Proxy;
                }

                // These 10000 ms limits are set on the ServicePoint, which is shared per host, so
                // they also affect other requests to the same host.
                WRequest.ServicePoint.ConnectionLeaseTimeout = 10000;
                WRequest.ServicePoint.MaxIdleTime = 10000;

                WRequest.Method = "GET";
                WRequest.UserAgent = "OWP";

                using (HttpWebResponse WResponse = (HttpWebResponse)WRequest.GetResponse())
                {
                    string CharacterSet = WResponse.CharacterSet;
                    // This stores the whole Content-Type header value, not only the charset.
                    result.ServerEncoding = WResponse.ContentType;
                    // A charset name that Encoding.GetEncoding does not recognise throws, which
                    // the general catch reports through ErrorMessage.
                    Encoding ResponseEncoding = Encoding.GetEncoding(CharacterSet);

                    using (StreamReader reader = new StreamReader(WResponse.GetResponseStream(), ResponseEncoding))
                    {
                        result.RequestHTMLDoc.LoadHtml(reader.ReadToEnd());
                    }

                    WResponse.Close();
                }

                stopwatch.Stop();
                result.LoadTime = stopwatch.ElapsedMilliseconds;

                return result;
            }
            catch (WebException ex)
            {
                // GetResponse also throws WebException for timeouts and error status codes, so
                // these leave ErrorMessage null.
                result.IsError = true;
                result.RequestException = ex;
                return result;
            }

            catch (Exception ex)
            {
                result.IsError = true;
                result.ErrorMessage = ex.Message;
                return result;
            }

        }
    }
}
