// Stand-in for the game's servers: starts them on 127.0.0.1 and runs until killed.
using System;
using System.Threading;

namespace GopherServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var web = new WebServer();
            web.Start(Settings.Port("GOPHER_WEB_PORT", 18080));
            var game = new GameServer(web.Accounts);
            game.Start(web.GatePort);
            Console.WriteLine("web API on http://127.0.0.1:{0}/, game server on 127.0.0.1:{1}", web.Port, game.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public static class Settings
    {
        // A port from an environment variable, or the default.
        public static int Port(string name, int byDefault)
        {
            int port;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out port) ? port : byDefault;
        }
    }
}
