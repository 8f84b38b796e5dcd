// Stand-in for the video sites that VideoForYou searches and downloads from, which can't be
// reached from here. Started with a folder (and, if wanted, the address to listen on), it serves:
// - /search?q=KEYWORD&page=N: page N of the videos whose title holds the keyword (ignoring case),
//   PageSize a page, each as <li title="TITLE"> with an <a href="ADDRESS"> for each part, the
//   markup that SearchEngine.GetUrlInfo reads; a page past the last holds no video.
// - /PATH: the file PATH under the folder, with its Content-Length.
// A video is a .flv file in the folder (one part, titled by its name) or a sub-folder of .flv files
// (its parts in name order, titled by the sub-folder's name).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace VideoSite
{
    public class Program
    {
        const int PageSize = 10;

        static void Main(string[] args)
        {
            Serve(args[0], args.Length > 1 ? args[1] : "http://localhost:8086/");
            Console.WriteLine("Serving the videos of " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts answering on the address prefix in the background.</summary>
        public static void Serve(string folder, string prefix)
        {
            folder = Path.GetFullPath(folder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(state => Answer(context, folder));
                }
            }) { IsBackground = true }.Start();
        }

        static void Answer(HttpListenerContext context, string folder)
        {
            HttpListenerResponse response = context.Response;
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            string file = Path.Combine(folder, path.TrimStart('/'));
            try
            {
                if (path == "/search")
                {
                    byte[] page = Encoding.UTF8.GetBytes(SearchPage(context.Request.Url, folder));
                    response.ContentType = "text/html; charset=utf-8";
                    response.OutputStream.Write(page, 0, page.Length);
                }
                else if (File.Exists(file))
                {
                    using (FileStream input = File.OpenRead(file))
                    {
                        response.ContentLength64 = input.Length;
                        input.CopyTo(response.OutputStream);
                    }
                }
                else
                    response.StatusCode = 404;
                response.Close();
            }
            catch (Exception e)
            {
                // the client went away while it was being answered
                Console.WriteLine(e.Message);
            }
        }

        static string SearchPage(Uri url, string folder)
        {
            string keyword = Query(url, "q");
            int page = int.Parse(Query(url, "page"));
            string site = url.GetLeftPart(UriPartial.Authority) + "/";
            StringBuilder html = new StringBuilder("<html><body><ul>\n");
            var videos = Directory.GetFiles(folder, "*.flv").Concat(Directory.GetDirectories(folder))
                .Select(video => new { video, title = Directory.Exists(video) ? Path.GetFileName(video) : Path.GetFileNameWithoutExtension(video) })
                .Where(v => v.title.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(v => v.title, StringComparer.Ordinal)
                .Skip((page - 1) * PageSize).Take(PageSize);
            foreach (var v in videos)
            {
                html.Append("<li title=\"" + WebUtility.HtmlEncode(v.title) + "\">");
                string[] parts = Directory.Exists(v.video) ? Directory.GetFiles(v.video, "*.flv") : new[] { v.video };
                Array.Sort(parts, StringComparer.Ordinal);
                for (int i = 0; i < parts.Length; i++)
                {
                    string address = string.Join("/", parts[i].Substring(folder.Length + 1).Split(Path.DirectorySeparatorChar)
                        .Select(Uri.EscapeDataString));
                    html.Append("<a href=\"" + WebUtility.HtmlEncode(site + address) + "\">" + (i + 1) + "</a> ");
                }
                html.Append("</li>\n");
            }
            return html.Append("</ul></body></html>\n").ToString();
        }

        static string Query(Uri url, string name)
        {
            foreach (string pair in url.Query.TrimStart('?').Split('&'))
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
            return "";
        }
    }
}
