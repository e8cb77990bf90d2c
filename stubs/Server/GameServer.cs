// Stand-in for the game's TCP game server (the gateway): hand, login, access service, keep-alive and log out, on 127.0.0.1.
// Frames are NetHelper's (Int32 length, then what toBinary writes); messages are read by the game's own dispatchers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DRAROZA;

namespace GopherServer
{
    public class GameServer
    {
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();

        public readonly Accounts Accounts;
        public readonly Players Players = new Players();
        public readonly Rooms Rooms = new Rooms();
        public int Port;

        // The accounts are the web API's: a login token must be one it gave.
        public GameServer(Accounts accounts)
        {
            Accounts = accounts;
        }

        // Port 0 takes a free port; Port then tells which.
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Listen) { IsBackground = true, Name = "game" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (var client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }

        void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;    // stopped
                }
                lock (clients)
                {
                    clients.Add(client);
                }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "game client" }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            var session = new Session(this, client.GetStream());
            try
            {
                session.Run();
            }
            catch (Exception e)
            {
                Console.WriteLine("game: connection dropped ({0})", e.Message);
            }
            finally
            {
                session.Closed();
                client.Close();
                lock (clients)
                {
                    clients.Remove(client);
                }
            }
        }
    }

    // One connection: reads frames, answers each from the request and the session's state.
    // The other parts of the game answer their requests in Session.*.cs.
    partial class Session : INetReactor
    {
        // The game's dispatchers read the messages; this session is their reactor.
        static readonly INetResponser[] Responsers =
        {
            new ClientGameSBResponserBase(),
            new ClientPBResponserBase(),
            new ClientGopherMainResponserBase(),
            new ClientGopherRoomResponserBase(),
        };

        readonly GameServer server;
        readonly Stream stream;
        int randomKey;              // 0 until the hand
        PlayerRecord player;        // null until the login
        bool closing;

        public Session(GameServer server, Stream stream)
        {
            this.server = server;
            this.stream = stream;
        }

        public void Run()
        {
            while (!closing)
            {
                byte[] frame = NetHelper.readFrame(stream);
                if (frame == null)
                {
                    return;    // the client closed
                }
                Dispatch(frame);
            }
        }

        void Dispatch(byte[] frame)
        {
            try
            {
                NetHelper.dispatch(frame, Responsers, this);    // answered in onRecvMsg
            }
            catch (Exception e) when (!(e is IOException) || e is EndOfStreamException)
            {
                Console.WriteLine("game: unreadable frame of {0} bytes ({1})", frame.Length, e.Message);
            }
        }

        public void onRecvMsg(INetProtocol proto)
        {
            switch (proto)
            {
                case CLGTDishuBt_HandReq hand:
                    randomKey = Random.Shared.Next(1, int.MaxValue);
                    Console.WriteLine("game: hand from device '{0}' platform {1} version {2}", hand.device, hand.platform, hand.version);
                    Send(new CLGTDishuBt_HandAck { random_key = randomKey });
                    return;
                case CLGTDishuBt_LoginReq login:
                    Login(login);
                    return;
                case CLGTDishuBt_KeepAlive _:
                    return;    // the client sends it with send(), expecting no answer
            }
            if (player == null)
            {
                if (proto is CLGTDishuBt_AccessServiceReq)
                {
                    Console.WriteLine("game: access service before login, refused");
                    Send(new CLGTDishuBt_AccessServiceAck { errcode = -1 });
                    return;
                }
                Console.WriteLine("game: {0} before login, ignored", proto.GetType().Name);
                return;
            }
            switch (proto)
            {
                case CLGTDishuBt_AccessServiceReq access:
                    bool known = access.action == (int)EnumAccessServiceType.JoinGame || access.action == (int)EnumAccessServiceType.QuitGame;
                    Console.WriteLine("game: user {0} access service group {1} action {2}", player.UserId, access.group_id, access.action);
                    Send(new CLGTDishuBt_AccessServiceAck { errcode = (sbyte)(known ? 0 : -2) });
                    if (access.action == (int)EnumAccessServiceType.QuitGame)
                    {
                        LeaveRoom();    // out of the game service: its seat is freed
                    }
                    return;
                case CLPFDfdL_LogoutReq _:
                    Console.WriteLine("game: user {0} logged out", player.UserId);
                    player = null;
                    closing = true;
                    return;
                default:
                    if (OnLobbyPlayer(proto) || OnLobbyMail(proto) || OnLobbyShop(proto) || OnRoomBoss(proto)
                        || OnRoom(proto) || OnRoomItems(proto) || OnRoomHammer(proto) || OnRoomBonus(proto))
                    {
                        return;
                    }
                    Console.WriteLine("game: {0} not handled by the stand-in, no answer", proto.GetType().Name);
                    return;
            }
        }

        // token = CA3Encode("<LoginToken or device id>,<openInstallToken>", random key of the hand).
        void Login(CLGTDishuBt_LoginReq req)
        {
            string key = AccountKey(req);
            if (key == null)
            {
                Console.WriteLine("game: login refused (type {0})", req.login_type);
                Send(new CLGTDishuBt_LoginAck { errcode = -1 });
                return;
            }
            player = server.Players.Get(key);
            Console.WriteLine("game: login type {0} as {1}, user {2}", req.login_type, key, player.UserId);
            Send(new CLGTDishuBt_LoginAck
            {
                user_id = player.UserId,
                nickname = player.Nickname,
                is_change_name = (sbyte)(player.NicknameChanged ? 1 : 0),
                head = player.Head,
                phone = player.Phone,
                level = player.Level,
                level_exp = player.LevelExp,
                vip_level = player.VipLevel,
                currency = player.Currency,
                diamond = player.Diamond,
                integral = player.Integral,
                unlock_gun = player.UnlockGun,
                gun_id = player.GunId,
                fetched_first_package = (sbyte)(player.FetchedFirstPackage ? 1 : 0),
                has_unread_mail = HasUnreadMail(),
                server_time = (ulong)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                item_len = player.Items.Count,
                items = player.Items.ToArray(),
            });
            // the resources notice after the login
            Send(new CLPFDfdL_ResSyncNtf { diamond = player.Diamond, currency = player.Currency, integral = player.Integral });
            AnnounceLogin();
        }

        // "phone:<phone>" for a web API token, "device:<id>" for a guest, or null when refused.
        string AccountKey(CLGTDishuBt_LoginReq req)
        {
            if (randomKey == 0)
            {
                return null;    // no hand yet: no key to decode with
            }
            string text;
            try
            {
                text = GameObjTool.CA3Decode(req.token, randomKey);
            }
            catch (FormatException)
            {
                return null;
            }
            int comma = text.IndexOf(',');
            if (comma <= 0 || text.IndexOf('\uFFFD') >= 0)
            {
                return null;    // not what the client encodes
            }
            string id = text.Substring(0, comma);
            switch (req.login_type)
            {
                case 1:
                    return "device:" + id;
                case 2:
                case 4:
                    string phone = server.Accounts.AccountOfToken(id);
                    return phone == null ? null : "phone:" + phone;
                default:
                    return null;
            }
        }

        // Also called from other threads (notices of the room, timers): one frame at a time.
        internal void Send(INetProtocol proto)
        {
            byte[] data = NetHelper.packFrame(proto);
            lock (stream)
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
