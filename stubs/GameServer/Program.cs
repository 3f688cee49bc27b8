// The game server stand-in as a console program: serves until Ctrl+C.
using System;
using System.Threading;

namespace GameServerStandIn
{
    static class Program
    {
        static void Main()
        {
            ManualResetEventSlim stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            using (GameServer server = new GameServer())
            {
                server.Start();
                Console.WriteLine("GameServer listening on " + server.Url);
                stop.Wait();
            }
        }
    }
}
