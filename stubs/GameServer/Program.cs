// Stands in for the game's servers: the game server (TCP, the client's own framing) and the access
// server (HTTP and JSON), both on 127.0.0.1 only. It answers each request once, from the replies file.
// It is not a game server: it has no game rules.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>Arguments: game port, access port, replies file, and optionally the pairs file.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: GameServer <gamePort> <accessPort> <repliesFile> [pairsFile]");
                return 2;
            }
            int gamePort = int.Parse(args[0]);
            int accessPort = int.Parse(args[1]);
            var replies = Replies.Load(args[2]);
            var game = new GameSide(gamePort, replies, args.Length > 3 ? args[3] : null);
            var access = new AccessSide(accessPort, gamePort, replies);
            game.Start();
            access.Start();
            Console.WriteLine("game server stand-in on 127.0.0.1:" + gamePort + ", access server stand-in on 127.0.0.1:" + accessPort);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
