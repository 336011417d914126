// A stand-in for the status service's XML API, for the tests and for trying the program by hand.
// It keeps its accounts and every posted status in memory; each account's friends are all the other accounts.
// Start: StatusServer.exe PORT NAME:PASSWORD [NAME:PASSWORD ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace StatusServer
{
    public class StatusServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        // Newest first: the poster's name and the text.
        private readonly List<KeyValuePair<string, string>> statuses = new List<KeyValuePair<string, string>>();
        private readonly string root;

        public StatusServer(int port, params string[] accounts)
        {
            foreach (string account in accounts)
            {
                string[] pair = account.Split(new[] { ':' }, 2);
                passwords[pair[0]] = pair[1];
            }
            root = "http://localhost:" + port + "/";
            listener.Prefixes.Add(root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            StatusServer server = new StatusServer(int.Parse(args[0]), args.Skip(1).ToArray());
            Console.WriteLine("Listening on " + server.root);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }

                HttpListenerResponse response = context.Response;
                XElement answer = Answer(context.Request, response);
                if (answer != null)
                {
                    byte[] body = Encoding.UTF8.GetBytes(answer.ToString());
                    response.ContentType = "text/xml; charset=utf-8";
                    response.OutputStream.Write(body, 0, body.Length);
                }
                response.Close();
            }
        }

        private XElement Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            if (path == "/statuses/update.xml" && request.HttpMethod == "POST" || path == "/statuses/user_timeline.xml")
            {
                string name = Authenticated(request);
                if (name == null)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"statuses\"");
                    return null;
                }
                if (request.HttpMethod != "POST")
                {
                    int count = int.Parse(request.Headers["count"] ?? "20");
                    return new XElement("statuses", statuses.Where(s => s.Key == name).Take(count).Select(Status));
                }
                string form = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                KeyValuePair<string, string> status = new KeyValuePair<string, string>(name, HttpUtility.ParseQueryString(form)["status"]);
                statuses.Insert(0, status);
                return Status(status);
            }

            Match match = Regex.Match(path, "^/statuses/(friends_timeline|friends)/([^/]+)\\.xml$");
            string owner = match.Groups[2].Value;
            if (!match.Success || !passwords.ContainsKey(owner))
            {
                response.StatusCode = 404;
                return null;
            }
            if (match.Groups[1].Value == "friends")
                return new XElement("users", passwords.Keys.Where(k => k != owner).Select(User));
            // The owner's statuses and the friends' are those of every account.
            return new XElement("statuses", statuses.Select(Status));
        }

        // The account whose Basic credentials the request carries, or null.
        private string Authenticated(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic "))
                return null;
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
            string password;
            return pair.Length == 2 && passwords.TryGetValue(pair[0], out password) && password == pair[1] ? pair[0] : null;
        }

        private XElement Status(KeyValuePair<string, string> status)
        {
            // A status here holds only its text and poster, without the id, creation time and
            // other fields the service's own status elements carry.
            return new XElement("status", new XElement("text", status.Value), User(status.Key));
        }

        private XElement User(string name)
        {
            return new XElement("user",
                new XElement("screen_name", name),
                new XElement("profile_image_url", root + "profile_images/" + name + ".png"));
        }
    }
}
