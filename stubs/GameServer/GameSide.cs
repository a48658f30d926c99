// Stands in for the game server: reads requests in the client's framing (sign "funs", option byte,
// big-endian body length, one ProtoEx message) and answers each one once, with the request's ID and
// operation id, from the replies file. Encoding and decoding are the project's own ProtoEx.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using bralania.core;
using dto;

namespace GameServer
{
    public class GameSide
    {
        public const int OPERATION_ID_Login = 100001;
        public const int OPERATION_ID_Relogin = 100002;
        public const int OPERATION_ID_CreatePlayer = 100101;
        public const int OPERATION_ID_PutPairs = 100201;
        public const int OPERATION_ID_GetPairs = 100202;

        private static readonly byte[] HEAD_SIGN = { (byte)'f', (byte)'u', (byte)'n', (byte)'s' };
        private const int HEAD_SIZE = 9;

        private readonly int port;
        private readonly Replies replies;
        // What PutPairs stored, by key, for GetPairs to read back: at first the pairs of the replies
        // file's GetPairs body, then those of the pairs file (one "key<TAB>value" a line), which
        // PutPairs rewrites when the run names one, so that a later run of the same player reads them.
        private readonly Dictionary<int, string> pairs = new Dictionary<int, string>();
        private readonly string pairsFile;

        public GameSide(int port, Replies replies, string pairsFile)
        {
            this.port = port;
            this.replies = replies;
            this.pairsFile = pairsFile;
            var reply = replies.Reply(new IncomingRequest { HandlerID = OPERATION_ID_GetPairs });
            var seed = reply == null ? null : reply.Body as DBPairListDTO;
            foreach (var pair in seed == null ? new List<DBPairDTO>() : seed.__pairList__ ?? new List<DBPairDTO>())
            {
                pairs[pair.__key__] = pair.__value__;
            }
            if (pairsFile != null && File.Exists(pairsFile))
            {
                foreach (var line in File.ReadAllLines(pairsFile))
                {
                    int tab = line.IndexOf('\t');
                    pairs[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1);
                }
            }
        }

        public void Start()
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    var reader = new Thread(() => Serve(client));
                    reader.IsBackground = true;
                    reader.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve(TcpClient client)
        {
            var stream = client.GetStream();
            try
            {
                while (true)
                {
                    var head = ReadFully(stream, HEAD_SIZE);
                    int size = (head[5] << 24) | (head[6] << 16) | (head[7] << 8) | head[8];
                    var body = ReadFully(stream, size);
                    IncomingRequest request;
                    ProtoEx.Deserialize<IncomingRequest>(body, 0, out request);
                    var response = Answer(request);
                    Console.WriteLine("request " + request.ID + " op " + request.HandlerID + " -> " + response.Result
                        + (response.Body == null ? "" : " " + response.Body.GetType().Name));
                    Write(stream, response);
                }
            }
            catch (EndOfStreamException)
            {
                Console.WriteLine("client left");
            }
            catch (IOException)
            {
                Console.WriteLine("client left");
            }
        }

        public OutgoingResponse Answer(IncomingRequest request)
        {
            var response = replies.Reply(request);
            var op = request.HandlerID;
            if (response == null)
            {
                // The key-value store below needs no entry; any other operation does.
                if (op != OPERATION_ID_PutPairs && op != OPERATION_ID_GetPairs)
                {
                    Console.Error.WriteLine("op " + request.HandlerID + " (request " + request.ID + ") is missing from the replies file: answered "
                        + Replies.SUCCEED + " with no body");
                }
                response = new OutgoingResponse { HandlerID = op, Result = Replies.SUCCEED };
            }
            response.ID = request.ID;
            if (op == OPERATION_ID_Login || op == OPERATION_ID_Relogin || op == OPERATION_ID_CreatePlayer)
            {
                if (response.Result == Replies.SUCCEED)
                {
                    var login = response.Body as LoginDTO ?? new LoginDTO();
                    login.__serverTime__ = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
                    response.Body = login;
                }
            }
            else if (op == OPERATION_ID_PutPairs)
            {
                lock (pairs)
                {
                    foreach (var pair in ((DBPairListDTO)request.ParamList[0]).__pairList__ ?? new List<DBPairDTO>())
                    {
                        pairs[pair.__key__] = pair.__value__;
                    }
                    if (pairsFile != null)
                    {
                        var lines = new List<string>();
                        foreach (var pair in pairs)
                        {
                            lines.Add(pair.Key + "\t" + pair.Value);
                        }
                        File.WriteAllLines(pairsFile, lines.ToArray());
                    }
                }
            }
            else if (op == OPERATION_ID_GetPairs)
            {
                var list = new DBPairListDTO();
                list.__pairList__ = new List<DBPairDTO>();
                lock (pairs)
                {
                    foreach (var key in ((DBKeyListDTO)request.ParamList[0]).__keyList__ ?? new List<int>())
                    {
                        string value;
                        if (pairs.TryGetValue(key, out value))
                        {
                            list.__pairList__.Add(new DBPairDTO { __key__ = key, __value__ = value });
                        }
                    }
                }
                response.Body = list;
            }
            return response;
        }

        private static void Write(Stream stream, OutgoingResponse response)
        {
            var body = response.Encode();
            var frame = new byte[HEAD_SIZE + body.Length];
            Array.Copy(HEAD_SIGN, frame, HEAD_SIGN.Length);
            frame[5] = (byte)(body.Length >> 24);
            frame[6] = (byte)(body.Length >> 16);
            frame[7] = (byte)(body.Length >> 8);
            frame[8] = (byte)body.Length;
            Array.Copy(body, 0, frame, HEAD_SIZE, body.Length);
            stream.Write(frame, 0, frame.Length);
        }

        private static byte[] ReadFully(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }
    }
}
