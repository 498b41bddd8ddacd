/*
 * STAND-IN, not part of the program: a small web server answering for the sites SocialAutoBot
 * talks to (www.instagram.com, bestofyoutube.com, devour.com), which can't be reached here. It
 * listens on 127.0.0.1 and answers requests sent to it as to an HTTP proxy (absolute URL in the
 * request line, Host header), by host, building every page from the data file it is given:
 *   pagesize N                       entries on one listing page of a video site
 *   bestofyoutube VIDEOID            a video on bestofyoutube.com (listing /index.php?page=N)
 *   devour SLUG VIDEOID              a video on devour.com (listing /N, detail page /video/SLUG/)
 *   instagram.account NAME PASSWORD  an Instagram account
 *   instagram.follows NAME OTHER...  whom NAME follows on Instagram
 * Instagram: POST /accounts/login/ (username, password) sets a session cookie or refuses;
 * /NAME/following/ and /NAME/followers/ list users for a logged-in session;
 * POST /web/friendships/NAME/unfollow/ removes NAME from whom the session's account follows.
 * Start: mono WebStandIn.exe DATAFILE [PORT], the port being 8181 when none is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebStandIn
{
    public class StandInServer
    {
        private readonly TcpListener listener;
        private readonly object lockData = new object();
        private int pageSize = 5;
        private readonly List<string> lstBestOfYoutube = new List<string>();
        private readonly List<string[]> lstDevour = new List<string[]>();
        private readonly Dictionary<string, string> dicPasswords = new Dictionary<string, string>();
        private readonly Dictionary<string, List<string>> dicFollows = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, string> dicSessions = new Dictionary<string, string>();

        public StandInServer(string dataFile, int port)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2 || parts[0].StartsWith("#"))
                {
                    continue;
                }
                switch (parts[0])
                {
                    case "pagesize": pageSize = int.Parse(parts[1]); break;
                    case "bestofyoutube": lstBestOfYoutube.Add(parts[1]); break;
                    case "devour": lstDevour.Add(new[] { parts[1], parts[2] }); break;
                    case "instagram.account": dicPasswords[parts[1]] = parts[2]; Follows(parts[1]); break;
                    case "instagram.follows": Follows(parts[1]).AddRange(parts.Skip(2)); break;
                }
            }
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            Thread acceptThread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            });
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public static void Main(string[] args)
        {
            StandInServer server = new StandInServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 8181);
            server.Start();
            Console.WriteLine("Web stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        private List<string> Follows(string name)
        {
            if (!dicFollows.ContainsKey(name))
            {
                dicFollows[name] = new List<string>();
            }
            return dicFollows[name];
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    string[] head = ReadHead(stream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] requestLine = head[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (string header in head.Skip(1).Where(h => h.Contains(":")))
                    {
                        headers[header.Substring(0, header.IndexOf(':')).Trim()] = header.Substring(header.IndexOf(':') + 1).Trim();
                    }
                    if (headers.ContainsKey("Expect") && headers["Expect"].ToLower().Contains("100-continue"))
                    {
                        byte[] continueBytes = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        stream.Write(continueBytes, 0, continueBytes.Length);
                    }
                    byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    for (int read = 0; read < body.Length;)
                    {
                        int count = stream.Read(body, read, body.Length - read);
                        if (count == 0)
                        {
                            break;
                        }
                        read += count;
                    }
                    string target = requestLine[1];
                    Uri url = new Uri(target.StartsWith("http") ? target : "http://" + (headers.ContainsKey("Host") ? headers["Host"] : "localhost") + target);
                    string cookie = headers.ContainsKey("Cookie") ? headers["Cookie"] : string.Empty;
                    Response response;
                    lock (lockData)
                    {
                        response = Answer(requestLine[0], url, Encoding.UTF8.GetString(body), cookie);
                    }
                    byte[] content = Encoding.UTF8.GetBytes(response.Body);
                    string responseHead = "HTTP/1.1 " + response.Status + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\nProxy-Connection: close\r\n"
                        + (response.SetCookie == null ? string.Empty : "Set-Cookie: " + response.SetCookie + "\r\n") + "\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(responseHead);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(content, 0, content.Length);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Stand-in error: " + ex.Message);
            }
        }

        private static string ReadHead(NetworkStream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                {
                    break;
                }
                head.Append((char)b);
            }
            return head.ToString();
        }

        private class Response
        {
            public string Status = "200 OK";
            public string Body = string.Empty;
            public string SetCookie;
        }

        private Response Answer(string method, Uri url, string body, string cookie)
        {
            string host = url.Host.ToLower();
            string[] segments = url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (host == "bestofyoutube.com" || host == "www.bestofyoutube.com")
            {
                int page;
                string query = url.Query.TrimStart('?');
                if (segments.Length == 1 && segments[0] == "index.php" && query.StartsWith("page=") && int.TryParse(query.Substring(5), out page))
                {
                    return Page("Best of YouTube, page " + page, Listing(lstBestOfYoutube, page).Select(id => "<div class=\"video\"><iframe width=\"560\" height=\"315\" src=\"http://www.youtube.com/embed/" + id + "\" frameborder=\"0\"></iframe></div>"));
                }
                return Page("Best of YouTube", new string[0]);
            }
            if (host == "devour.com" || host == "www.devour.com")
            {
                int page;
                if (segments.Length == 1 && int.TryParse(segments[0], out page))
                {
                    return Page("Devour, page " + page, Listing(lstDevour, page).Select(video => "<div class=\"image-wrapper\"><a href=\"http://devour.com/video/" + video[0] + "/\"><img src=\"http://devour.com/thumbs/" + video[0] + ".jpg\"></a></div>"));
                }
                string[] detail = segments.Length == 2 && segments[0] == "video" ? lstDevour.FirstOrDefault(video => video[0] == segments[1]) : null;
                if (detail != null)
                {
                    return Page("Devour: " + detail[0], new[] { "<iframe src=\"//www.youtube.com/embed/" + detail[1] + "?rel=0&amp;autoplay=1\" frameborder=\"0\"></iframe>" });
                }
                return new Response { Status = "404 Not Found", Body = "Not found" };
            }
            if (host == "www.instagram.com" || host == "instagram.com")
            {
                return AnswerInstagram(method, segments, body, cookie);
            }
            return new Response { Status = "502 Bad Gateway", Body = "The web stand-in has no site for " + host };
        }

        private Response AnswerInstagram(string method, string[] segments, string body, string cookie)
        {
            string sessionUser = null;
            foreach (string pair in cookie.Split(';').Select(c => c.Trim()).Where(c => c.StartsWith("sessionid=")))
            {
                dicSessions.TryGetValue(pair.Substring("sessionid=".Length), out sessionUser);
            }
            string path = string.Join("/", segments);
            if (method == "POST" && path == "accounts/login")
            {
                Dictionary<string, string> form = body.Split('&').Where(p => p.Contains("=")).ToDictionary(p => Unescape(p.Substring(0, p.IndexOf('='))), p => Unescape(p.Substring(p.IndexOf('=') + 1)));
                string userName = form.ContainsKey("username") ? form["username"] : string.Empty;
                string password;
                if (!dicPasswords.TryGetValue(userName, out password) || !form.ContainsKey("password") || form["password"] != password)
                {
                    return new Response { Body = "{\"status\":\"ok\",\"authenticated\":\"false\",\"message\":\"The password you entered is incorrect.\"}" };
                }
                string session = Guid.NewGuid().ToString("N");
                dicSessions[session] = userName;
                return new Response { Body = "{\"status\":\"ok\",\"authenticated\":\"true\",\"user\":\"" + userName + "\"}", SetCookie = "sessionid=" + session + "; Path=/" };
            }
            if (sessionUser != null && segments.Length == 2 && dicPasswords.ContainsKey(segments[0]) && (segments[1] == "following" || segments[1] == "followers"))
            {
                IEnumerable<string> users = segments[1] == "following" ? Follows(segments[0]) : dicFollows.Where(f => f.Value.Contains(segments[0])).Select(f => f.Key);
                return Page(segments[0] + " " + segments[1] + " - Instagram", users.Select(user => "<li><a class=\"user\" href=\"/" + user + "/\">" + user + "</a></li>"));
            }
            if (method == "POST" && segments.Length == 4 && segments[0] == "web" && segments[1] == "friendships" && segments[3] == "unfollow")
            {
                if (sessionUser == null)
                {
                    return new Response { Status = "403 Forbidden", Body = "{\"status\":\"fail\",\"message\":\"login required\"}" };
                }
                Follows(sessionUser).Remove(segments[2]);
                return new Response { Body = "{\"status\":\"ok\"}" };
            }
            return Page("Instagram", new[] { sessionUser == null ? "<p>Log in to Instagram</p>" : "<p>Logged in as " + sessionUser + "</p>" });
        }

        private IEnumerable<T> Listing<T>(List<T> lstItems, int page)
        {
            return page < 1 ? new List<T>() : lstItems.Skip((page - 1) * pageSize).Take(pageSize);
        }

        private static string Unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }

        private static Response Page(string title, IEnumerable<string> entries)
        {
            return new Response { Body = "<html><head><title>" + title + "</title></head><body>\n" + string.Join("\n", entries) + "\n</body></html>" };
        }
    }
}
