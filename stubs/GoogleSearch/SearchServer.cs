// Stand-in for the Google Custom Search JSON API (GET /customsearch/v1), which cannot be reached here.
// An HTTP server on 127.0.0.1 that answers each request from a folder of HTML or text documents:
// it matches q against their titles and text, honours num and start, suggests a spelling from the
// documents' words when nothing matches, and serves the documents themselves at /<file name>.
// Command line: GoogleSearch.exe <port> <folder>. Tests create it in-process (port 0 = a free port).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace GoogleSearch
{
    public class SearchServer : IDisposable
    {
        class Document { public string File, Title, Text; public string[] Words; public Dictionary<string, object> Meta = new Dictionary<string, object>(); }

        readonly HttpListener m_listener = new HttpListener();
        readonly List<Document> m_documents = new List<Document>();
        readonly string m_folder;

        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port + "/"; } }
        /// <summary>The query string of the last search request.</summary>
        public string LastQuery { get; private set; }

        public SearchServer(string folder, int port)
        {
            m_folder = folder;
            foreach (var file in Directory.GetFiles(folder).Where(f => Regex.IsMatch(f, @"\.(html?|txt)$", RegexOptions.IgnoreCase)).OrderBy(f => f, StringComparer.Ordinal))
            {
                var raw = File.ReadAllText(file);
                var html = !file.EndsWith(".txt", StringComparison.OrdinalIgnoreCase);
                var title = html ? Regex.Match(raw, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value
                                 : raw.Split('\n')[0];
                var text = html ? HttpUtility.HtmlDecode(Regex.Replace(Regex.Replace(raw, @"<(head|script|style)[^>]*>.*?</\1>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline), "<[^>]*>", " "))
                                : raw.Substring(Math.Min(raw.Length, raw.IndexOf('\n') + 1));
                title = Regex.Replace(HttpUtility.HtmlDecode(title), @"\s+", " ").Trim();
                text = Regex.Replace(text, @"\s+", " ").Trim();
                var document = new Document { File = Path.GetFileName(file), Title = title, Text = text, Words = WordsOf(title + " " + text) };
                // Only meta tags written as name followed by content, both in double quotes, reach
                // pagemap.metatags. Other attribute orders and property-based tags are skipped,
                // whereas Google reports those as well.
                foreach (Match meta in Regex.Matches(html ? raw : "", @"<meta\s+name=""([^""]+)""\s+content=""([^""]*)""", RegexOptions.IgnoreCase))
                    document.Meta[meta.Groups[1].Value] = HttpUtility.HtmlDecode(meta.Groups[2].Value);
                m_documents.Add(document);
            }
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            m_listener.Prefixes.Add(BaseUrl);
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        static string[] WordsOf(string text)
        {
            return Regex.Matches(text.ToLowerInvariant(), @"\w+").Cast<Match>().Select(m => m.Value).ToArray();
        }

        void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath;
            var status = 200;
            string body, type = "application/json; charset=UTF-8";
            var document = m_documents.FirstOrDefault(d => "/" + d.File == path);
            if (path == "/customsearch/v1")
            {
                LastQuery = context.Request.Url.Query.TrimStart('?');
                body = Search(HttpUtility.ParseQueryString(LastQuery), ref status);
            }
            else if (document != null)
            {
                body = File.ReadAllText(Path.Combine(m_folder, document.File));
                type = document.File.EndsWith(".txt") ? "text/plain; charset=UTF-8" : "text/html; charset=UTF-8";
            }
            else
            {
                status = 404;
                body = Json(Error(404, "Not Found"));
            }
            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        string Search(NameValueCollection args, ref int status)
        {
            var watch = Stopwatch.StartNew();
            int num = 10, start = 1;
            string fault = null;
            // Any non-empty key and cx are accepted. Google's API also rejects a key or search
            // engine id it does not recognise, which this stub never does.
            if (string.IsNullOrEmpty(args["key"])) fault = "Missing required parameter: key";
            else if (string.IsNullOrEmpty(args["cx"])) fault = "Missing required parameter: cx";
            else if (args["num"] != null && (!int.TryParse(args["num"], out num) || num < 1 || num > 10)) fault = "Invalid Value: num";
            else if (args["start"] != null && (!int.TryParse(args["start"], out start) || start < 1 || start + num > 101)) fault = "Invalid Value: start";
            if (fault != null)
            {
                status = 400;
                return Json(Error(400, fault));
            }

            var terms = WordsOf(args["q"] ?? "");
            // A document matches only if every query term is one of its whole words, and matches
            // are ranked by term counts plus 10 for each term in the title, not by Google's
            // ranking. An empty q, or one with no word characters, gives no hits.
            var hits = m_documents.Where(d => terms.Length > 0 && terms.All(t => d.Words.Contains(t)))
                                  .OrderByDescending(d => terms.Sum(t => d.Words.Count(w => w == t) + (WordsOf(d.Title).Contains(t) ? 10 : 0)))
                                  .ToList();
            var reply = new Dictionary<string, object>
            {
                { "kind", "customsearch#search" },
                { "url", new Dictionary<string, object> { { "type", "application/json" }, { "template", BaseUrl + "customsearch/v1?q={searchTerms}&num={count?}&start={startIndex?}&key={key}&cx={cx?}&alt=json" } } },
            };
            var items = hits.Skip(start - 1).Take(num).Select(d => Item(d, terms)).ToArray();
            if (items.Length > 0) reply["items"] = items;
            if (hits.Count == 0)
            {
                var vocabulary = m_documents.SelectMany(d => d.Words).Distinct().OrderBy(w => w, StringComparer.Ordinal).ToList();
                var corrected = terms.Select(t => vocabulary.Contains(t) || vocabulary.Count == 0 ? t : vocabulary.OrderBy(w => Distance(t, w)).First()).ToArray();
                if (!corrected.SequenceEqual(terms))
                    reply["spelling"] = new Dictionary<string, object>
                    {
                        { "correctedQuery", string.Join(" ", corrected) },
                        { "htmlCorrectedQuery", string.Join(" ", corrected.Select((c, i) => c == terms[i] ? c : "<b><i>" + c + "</i></b>")) }
                    };
            }
            // totalResults here is the exact number of matches, whereas Google reports an
            // estimate.
            reply["searchInformation"] = new Dictionary<string, object>
            {
                { "searchTime", (decimal)Math.Round(watch.Elapsed.TotalSeconds, 6) },
                { "totalResults", hits.Count.ToString() },
            };
            return Json(reply);
        }

        Dictionary<string, object> Item(Document d, string[] terms)
        {
            var at = terms.Select(t => Regex.Match(d.Text, @"\b" + Regex.Escape(t) + @"\b", RegexOptions.IgnoreCase)).Where(m => m.Success).Select(m => m.Index).DefaultIfEmpty(0).Min();
            var from = Math.Max(0, at - 60);
            var snippet = (from > 0 ? "... " : "") + d.Text.Substring(from, Math.Min(160, d.Text.Length - from)) + (from + 160 < d.Text.Length ? " ..." : "");
            var link = BaseUrl + d.File;
            var item = new Dictionary<string, object>
            {
                { "kind", "customsearch#result" },
                { "title", d.Title }, { "htmlTitle", Bold(d.Title, terms) },
                { "link", link }, { "displayLink", "127.0.0.1:" + Port }, { "formattedUrl", link }, { "htmlFormattedUrl", link },
                { "snippet", snippet }, { "htmlSnippet", Bold(HttpUtility.HtmlEncode(snippet), terms) },
                { "mime", d.File.EndsWith(".txt") ? "text/plain" : "text/html" },
            };
            if (d.Meta.Count > 0) item["pagemap"] = new Dictionary<string, object> { { "metatags", new[] { d.Meta } } };
            return item;
        }

        static string Bold(string text, string[] terms)
        {
            return terms.Aggregate(text, (s, t) => Regex.Replace(s, @"\b" + Regex.Escape(t) + @"\b", "<b>$0</b>", RegexOptions.IgnoreCase));
        }

        static int Distance(string a, string b)
        {
            var row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (var i = 1; i <= a.Length; i++)
            {
                var previous = row[0];
                row[0] = i;
                for (var j = 1; j <= b.Length; j++)
                {
                    var current = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), previous + (a[i - 1] == b[j - 1] ? 0 : 1));
                    previous = current;
                }
            }
            return row[b.Length];
        }

        static Dictionary<string, object> Error(int code, string message)
        {
            return new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "code", code }, { "message", message }, { "errors", new[] { new Dictionary<string, object> { { "domain", "global" }, { "reason", code == 400 ? "badRequest" : "notFound" }, { "message", message } } } } } } };
        }

        static string Json(object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: GoogleSearch.exe <port> <folder of .html/.txt documents>");
                Environment.Exit(2);
            }
            using (var server = new SearchServer(args[1], int.Parse(args[0])))
            {
                Console.WriteLine("Custom Search stand-in: {0}customsearch/v1 ({1} documents)", server.BaseUrl, server.m_documents.Count);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
