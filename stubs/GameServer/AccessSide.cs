// Stands in for the access server (HTTP and JSON): platform token, the entries (last, one, all) and
// the game auth, each answering {"result":100,"body":...} from the replies file. The game auth's ip
// and port point at the game server stand-in. Buying answers unpaid.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using LitJson;

namespace GameServer
{
    public class AccessSide
    {
        /// <summary>Any result but 100: nothing is ever paid here.</summary>
        public const int UNPAID = 0;

        private readonly int port;
        private readonly int gamePort;
        private readonly Replies replies;

        public AccessSide(int port, int gamePort, Replies replies)
        {
            this.port = port;
            this.gamePort = gamePort;
            this.replies = replies;
        }

        public void Start()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    try
                    {
                        string answer = Answer(context.Request.Url.AbsolutePath).ToJson();
                        Console.WriteLine("access " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " -> " + answer);
                        var bytes = Encoding.UTF8.GetBytes(answer);
                        context.Response.ContentType = "application/json";
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    catch (Exception e)
                    {
                        // A request the listener has already answered itself (e.g. 411) ends here.
                        Console.WriteLine("access " + context.Request.Url.AbsolutePath + " not answered: " + e.Message);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>path is /{accessServerName}/{route}; the route picks the answer.</summary>
        public JsonData Answer(string path)
        {
            var parts = path.Trim('/').Split('/');
            string route = string.Join("/", parts, 1, parts.Length - 1);
            if (route.EndsWith("/buyGoods"))
            {
                var unpaid = new JsonData();
                unpaid["result"] = UNPAID;
                return unpaid;
            }
            if (route.StartsWith("entries/") && route.EndsWith("/auth"))
            {
                var answer = replies.Access("gamesAuth");
                if (!((System.Collections.IDictionary)answer).Contains("body"))
                {
                    answer["body"] = new JsonData();
                }
                answer["body"]["ip"] = "127.0.0.1";
                answer["body"]["port"] = gamePort;
                return answer;
            }
            if (route.StartsWith("platforms/"))
            {
                if (route.EndsWith("/last"))
                {
                    return replies.Access("lastEntry");
                }
                if (route.EndsWith("/all"))
                {
                    return replies.Access("allEntries");
                }
                return replies.Access("entry");
            }
            return replies.Access("platformAuth");
        }
    }
}
