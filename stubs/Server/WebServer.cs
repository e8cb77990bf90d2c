// Stand-in for the game's servers: the web API (accounts, addresses, announcement, WeChat openids) and the hot-update files, on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GopherServer
{
    public class WebServer
    {
        HttpListener listener;

        public Accounts Accounts = new Accounts();
        public int Port;
        public int GatePort = Settings.Port("GOPHER_GATE_PORT", 18081);
        public string AnnouncementTitle = "公告";
        readonly string announcementContent = "欢迎来到打地鼠！祝您游戏愉快。";
        readonly string announcementCreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public void Start(int port)
        {
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "web" }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return;    // stopped
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                if (ctx.Request.HttpMethod == "GET" && path.StartsWith("hotfix/"))
                {
                    ServeHotFix(ctx, path.Substring("hotfix/".Length).Split('/'));
                }
                else if (ctx.Request.HttpMethod == "POST")
                {
                    JObject req;
                    try
                    {
                        using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        {
                            req = JObject.Parse(reader.ReadToEnd());
                        }
                    }
                    catch (JsonException)
                    {
                        Reply(ctx, 400, "text/plain", Encoding.UTF8.GetBytes("bad JSON"));
                        return;
                    }
                    JObject rsp = Api(path, req);
                    if (rsp == null)
                    {
                        Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("unknown API " + path));
                        return;
                    }
                    Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(rsp.ToString(Formatting.None)));
                }
                else
                {
                    Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("web: " + e.Message);
                ctx.Response.Abort();
            }
        }

        // The answer to a web API call, or null for an unknown API.
        JObject Api(string api, JObject req)
        {
            string phone = (string)req["Phone"] ?? "";
            string password = (string)req["Password"] ?? "";
            switch (api)
            {
                case "client/download-url":
                    return Ok("OssUrl", string.Format("http://127.0.0.1:{0}/hotfix/", Port),
                        "PopularizeUrl", string.Format("http://127.0.0.1:{0}/popularize/", Port),
                        "ClientConfigPkgMd5", HotFix.Md5(HotFix.ConfigPkg));
                case "client/gate":
                    return Ok("Ip", "127.0.0.1", "Port", GatePort);
                case "client/announcement":
                    return Ok("AnnouncementTitle", AnnouncementTitle, "AnnouncementContent", announcementContent,
                        "AnnouncementCreateTime", announcementCreateTime);
                // The WeChat stand-in gives one code per WeChat user, so a code always gives the same openid.
                case "client/wechat/openid":
                    string code = (string)req["Code"] ?? "";
                    return code == "" ? Fail("微信授权码不能为空") : Ok("OpenId", "o" + HotFix.Md5(Encoding.UTF8.GetBytes(code)));
                case "client/account/exist":
                    return Ok("IsExist", Accounts.Exists(phone) ? 1L : 0L);
                // No SMS service stands in here: SmsAppKey, SmsZone and SmsCode are not checked.
                case "client/account/register":
                    if (phone == "" || password == "")
                    {
                        return Fail("手机号或密码不能为空");
                    }
                    string token = Accounts.Register(phone, password);
                    return token == null ? Fail("该手机号已注册") : Ok("Token", token);
                case "client/account/login":
                    token = Accounts.Login(phone, password);
                    return token == null ? Fail("账号或密码错误") : Ok("Token", token);
                case "client/account/forgot-password":
                    if (password == "")
                    {
                        return Fail("密码不能为空");
                    }
                    return Accounts.SetPassword(phone, password) ? Ok() : Fail("该手机号未注册");
                default:
                    return null;
            }
        }

        // hotfix/config.pkg, hotfix/<version>/files.txt, hotfix/<version>/<name>
        void ServeHotFix(HttpListenerContext ctx, string[] parts)
        {
            byte[] data = null;
            if (parts.Length == 1 && parts[0] == "config.pkg")
            {
                data = HotFix.ConfigPkg;
            }
            else if (parts.Length == 2)
            {
                string version = Uri.UnescapeDataString(parts[0]);
                string name = Uri.UnescapeDataString(parts[1]);
                data = name == "files.txt" ? Encoding.UTF8.GetBytes(HotFix.Manifest(version)) : HotFix.File(version, name);
            }
            if (data == null)
            {
                Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            Reply(ctx, 200, parts[parts.Length - 1] == "files.txt" ? "text/plain; charset=utf-8" : "application/octet-stream", data);
        }

        static JObject Ok(params object[] fields)
        {
            var rsp = new JObject { ["IsError"] = false, ["ErrMsg"] = "" };
            for (int i = 0; i < fields.Length; i += 2)
            {
                rsp[(string)fields[i]] = JToken.FromObject(fields[i + 1]);
            }
            return rsp;
        }

        static JObject Fail(string msg)
        {
            return new JObject { ["IsError"] = true, ["ErrMsg"] = msg };
        }

        static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
