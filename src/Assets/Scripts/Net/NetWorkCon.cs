/*
 * Client networking hub for the game: one singleton component with Unity Awake and Update that
 * builds typed protocol requests, sends them and routes each reply to the rest of the client. The
 * download URL, gateway address and announcement lookups and the phone account calls go through a
 * lazily built DefaultQLClient on a worker task. Everything else goes through netComponent, which
 * Awake creates with four responders and Update pumps every frame. Most socket replies are
 * rebroadcast through MsgCenter under a string key, often with a dictionary echoing request
 * arguments, while in-room gameplay replies go straight to static GopherRoomController handlers.
 * GetIpPort fills GameDefine.Ip and Port before its callback runs, and GameDefine.IsInFishingGame
 * gates most in-room sends.
 */
using QL.Core;
using QL.Protocol;
using DRAROZA;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using System;
/// <summary>
/// The class is reached elsewhere as SingleLeon&lt;NetWorkcCon&gt;.Instance, as
/// SendExitEnterSiteReq does below. That gives one shared instance, and every request method uses
/// its netComponent.
/// </summary>
public class NetWorkcCon : SingleLeon<NetWorkcCon>
{
    /// <summary>
    /// Backing field for WebClient; it stays null until the first web request reads the property.
    /// </summary>
    DefaultQLClient webClient;
    /// <summary>
    /// Creates the web client on first read and reuses it after that. asyncExecuteWebRequest reads
    /// this property from inside a thread-pool task, so the first creation can happen off the main
    /// thread.
    /// </summary>
    public DefaultQLClient WebClient
    {
        get
        {
            if (webClient == null)
            {
                webClient = new DefaultQLClient("Client", "YOUR_APP_SECRET");
            }
            return webClient;
        }
    }

    /// <summary>
    /// Socket component used by every Send method in the protocol regions. It is null until Awake
    /// runs, so calling any of those methods earlier throws NullReferenceException.
    /// </summary>
    public INetComponent netComponent;

    /// <summary>
    /// Builds the socket component around a NetReactor and registers four responders before
    /// anything else can use it. Because this runs in Awake, the component exists before the first
    /// Update call reaches it.
    /// </summary>
    void Awake()
    {
        netComponent = NetHelper.createNetComponent(new NetReactor());
        netComponent.addResponser(new ClientGameSBResponser());
        netComponent.addResponser(new ClientGopherMainResponser());
        netComponent.addResponser(new ClientGopherRoomResponser());
        netComponent.addResponser(new ClientPBResponser());
    }
    /// <summary>
    /// Pumps the socket component once per frame through run. Unity does not call Update while this
    /// component is disabled, so no run calls happen then.
    /// </summary>
    void Update()
    {
        netComponent.run();
    }
    // 获取下载地址
    public void GetDownloadUrl(Action<string> onGetUrl)
    {
        // Zone 1 is hard-coded here and in every other web request of this class.
        var request = new ClientGetDownloadUrlRequest();
        request.ZoneId = 1L;
        Debug.Log(string.Format("GetDownloadUrl  Zone Id {0}", request.ZoneId));
        // On error it only logs and returns, so onGetUrl is never invoked and the caller gets no
        // reply at all.
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                Debug.LogError(string.Format("获取下载地址失败：{0}", webRsp.ErrMsg));
                return;
            }
            // OssUrl and PopularizeUrl are stored in GameDefine before the callback, so code run
            // from onGetUrl can already read them; only the package MD5 is handed to the callback
            // itself.
            Debug.Log(string.Format("获取热更下载地址：{0} Pkg：{1} Pop:{2}", webRsp.OssUrl, webRsp.ClientConfigPkgMd5, webRsp.PopularizeUrl));
            // 存储下载url
            GameDefine.OssUrl = webRsp.OssUrl;
            GameDefine.PopularizeUrl = webRsp.PopularizeUrl;
            // 回调
            onGetUrl?.Invoke(webRsp.ClientConfigPkgMd5);
        });
    }

    // 获取网关ip和端口
    public void GetIpPort(Action connectGame)
    {
        var request = new ClientGetGateConnectionRequest();
        request.ZoneId = 1L;
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                Debug.LogError(string.Format("获取网关连接方式失败：{0}", webRsp.ErrMsg));
                return;
            }

            // GameDefine.Ip and Port are written before connectGame is invoked, so the callback
            // can open the socket with them; the log line runs only after the callback returns.
            GameDefine.Ip = webRsp.Ip;
            GameDefine.Port = webRsp.Port;
            connectGame?.Invoke();
            Debug.LogFormat("ip: {0}, port: {1}", GameDefine.Ip, GameDefine.Port);
        });
    }

    // 获取公告
    public void GetAnnouncement(Action<string, string, string> showAnnouncement)
    {
        var request = new ClientAnnouncementQueryRequest();
        request.ZoneId = 1L;
        request.Language = "CN";
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                Debug.LogError(string.Format("获取公告失败：{0}", webRsp.ErrMsg));
                // Errors both log and show ErrMsg as an in-game hint through GameMainController,
                // then return without calling showAnnouncement.
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
                return;
            }

            // The callback receives title, content and creation time in that order, all as the
            // response holds them.
            showAnnouncement?.Invoke(webRsp.AnnouncementTitle, webRsp.AnnouncementContent, webRsp.AnnouncementCreateTime);
        });
    }

    /// <summary>
    /// Looks up scene objects by name. Only the object named "45242" is acted on: it is switched on
    /// and off repeatedly and its localPosition reset, so it finishes inactive at its parent's
    /// origin. GameObject.Find returns only active objects and gives null when none matches, in
    /// which case the first SetActive call throws.
    /// </summary>
    void onPlayerretgerretrtertteGunChanged(Msg msg)
    {
        var first = GameObject.Find("dsfsdfsd");
        var second = GameObject.Find("dsfs43dfsd");
        var third = GameObject.Find("dsfsd454fsd");

        var cs = GameObject.Find("45242");
        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);

        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
        cs.transform.localPosition = Vector3.zero;

        cs.SetActive(true);
        cs.SetActive(false);
    }

    // 获取公众号appid
    public void GetWechatAppid(Action<string, string> callback)
    {
    }

    // 获取公众号Openid
    public void GetWechatOpenId(string code, Action<string> callback)
    {
        // Trades the code for an OpenId. On error the hint is shown and the callback is not
        // called.
        var request = new ClientGetWechatOpenIdRequest();
        request.ZoneId = 1L;
        request.Code = code;
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                Debug.LogError(string.Format("获取微信Openid遇到错误：{0}", webRsp.ErrMsg));
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
                return;
            }

            callback?.Invoke(webRsp.OpenId);
        });
    }

    // 检查手机号
    public void CheckAccountExist(string phone, Action<long> callback)
    {
        var request = new ClientAccountCheckExistRequest();
        request.ZoneId = 1L;
        request.Phone = phone;
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                Debug.LogError(string.Format("检查手机号是否存在遇到错误：{0}", webRsp.ErrMsg));
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
            }

            // The error branch here has no return, unlike the other web calls. After the hint is
            // shown, callback still runs with whatever IsExist value the error response carries.
            callback?.Invoke(webRsp.IsExist);
        });
    }

    // 注册账号
    public void SendAccountRegisterRequest(string phone, string password, string smsAppKey, string smsZone, string smsCode, Action<string> callback)
    {
        var request = new ClientAccountRegisterRequest();
        request.ZoneId = 1L;
        request.Phone = phone;
        // The password is encoded with GameObjTool.CA3Encode and the constant 19357, the same key
        // used by login and forgot-password below. The three calls therefore send the same encoded
        // form for a given password.
        request.Password = GameObjTool.CA3Encode(password, 19357);
        request.SmsAppKey = smsAppKey;
        request.SmsZone = smsZone;
        request.SmsCode = smsCode;
        asyncExecuteWebRequest(request, (webRsp) => {
            // The error path only shows the hint; callback receives the token solely on success,
            // so a failed registration produces no callback.
            if (webRsp.IsError)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
            }
            else
            {
                callback?.Invoke(webRsp.Token);
            }
        });
    }

    // 账号登录
    public void SendAccountLoginRequest(string phone, string password, Action<string> callback)
    {
        var request = new ClientAccountLoginRequest();
        request.ZoneId = 1L;
        request.Phone = phone;
        // Same CA3Encode key as registration; the token reaches callback only when IsError is
        // false.
        request.Password = GameObjTool.CA3Encode(password, 19357);
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
            }
            else
            {
                callback?.Invoke(webRsp.Token);
            }
        });
    }

    // 找回密码
    public void SendAccountFindPassword(string phone, string password, string smsAppKey, string smsZone, string smsCode, Action callback)
    {
        var request = new ClientAccountForgotPasswordRequest();
        request.ZoneId = 1L;
        request.Phone = phone;
        // Same encoding as register and login. The callback takes no arguments and fires only on
        // success.
        request.Password = GameObjTool.CA3Encode(password, 19357);
        request.SmsAppKey = smsAppKey;
        request.SmsZone = smsZone;
        request.SmsCode = smsCode;
        asyncExecuteWebRequest(request, (webRsp) => {
            if (webRsp.IsError)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsg(webRsp.ErrMsg);
            }
            else
            {
                callback?.Invoke();
            }
        });
    }

    #region 协议

    /// <summary>
    /// Runs the blocking WebClient.Execute on a thread-pool task and awaits it. When started from
    /// Unity's main thread, the continuation returns to it through Unity's synchronization context,
    /// so the callback can touch scene objects. An exception from Execute is rethrown at the await
    /// and the callback is skipped. Because the method is async void, callers cannot await it or
    /// catch that exception.
    /// </summary>
    async void asyncExecuteWebRequest<T>(IQLRequest<T> request, Action<T> callback) where T : QLResponse
    {
        T rsp = await Task.Run(() => WebClient.Execute<T>(request));
        callback?.Invoke(rsp);
    }

    // 握手请求
    public void SendHandReq()
    {
        CLGTDishuBt_HandReq req = new CLGTDishuBt_HandReq();
        // The handshake fields are fixed: product 1, version 1, the device's unique identifier,
        // and fixed channel, country and language strings; only platform comes from GameDefine.
        req.platform = GameDefine.Platform;
        req.product = 1;
        req.version = (uint)1;
        req.device = SystemInfo.deviceUniqueIdentifier;
        req.channel = "com.game.fishing.android";
        req.country = "ZH-CN";
        req.language = "CN";
        // The ack is not handled here; it is broadcast as NET_HAND_ACK for whichever listener
        // drives the next login step.
        netComponent.asyncRequest<CLGTDishuBt_HandAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_HAND_ACK", this, rsp);
        });
    }

    // 登录请求
    public void SendLoginPlatformReq(int randomKey)
    {
        // randomKey is the key fed to CA3Encode for the login token, unlike the fixed 19357 used
        // for the web passwords.
        CLGTDishuBt_LoginReq req = new CLGTDishuBt_LoginReq();
        req.login_type = GameDefine.LoginType;
        string openInstallToken = GameDefine.OpeninstallToken;
        // Login types 1, 2 and 4 build a "first,second" string. Type 1 uses the device id; types 2
        // and 4 use GameDefine.LoginToken; each is followed by the OpenInstall token. For example,
        // LoginType 2 with LoginToken "abc" and OpeninstallToken "xyz" encodes "abc,xyz" with
        // randomKey. Any other type returns before anything is sent, so no NET_LOGIN_PLATFORM_ACK
        // will follow.
        switch (GameDefine.LoginType)
        {
            case 1:
                req.token = GameObjTool.CA3Encode(string.Format("{0},{1}", SystemInfo.deviceUniqueIdentifier, openInstallToken), randomKey);
                break;
            case 2:
                req.token = GameObjTool.CA3Encode(string.Format("{0},{1}", GameDefine.LoginToken, openInstallToken), randomKey);
                break;
            case 4:
                req.token = GameObjTool.CA3Encode(string.Format("{0},{1}", GameDefine.LoginToken, openInstallToken), randomKey);
                break;
            default:
                return;
        }
        // Sent with asyncRequestWithLock, as are the access-service, site enter and exit, game
        // enter and exit, and guild log requests. The ack is broadcast as NET_LOGIN_PLATFORM_ACK.
        netComponent.asyncRequestWithLock<CLGTDishuBt_LoginAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_LOGIN_PLATFORM_ACK", this, rsp);
        });
    }

    // 退出请求
    public void SendLogoutReq()
    {
        CLPFDfdL_LogoutReq req = new CLPFDfdL_LogoutReq();
        // Sent with send rather than asyncRequest, so no reply callback is registered for logout.
        netComponent.send(req);
    }
    // 进入游戏
    public void SendAccessServiceReq(int groupId, EnumAccessServiceType actionType, Action action)
    {
        CLGTDishuBt_AccessServiceReq req = new CLGTDishuBt_AccessServiceReq();
        req.group_id = groupId;
        req.action = (int)actionType;
        // The dictionary gives listeners the action type and the caller's Action, so the
        // NET_ACCESSSERVICE_ACK handler receives what to run once the reply arrives.
        netComponent.asyncRequestWithLock<CLGTDishuBt_AccessServiceAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCESSSERVICE_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"ActionType",actionType },
                {"Action",action }
            });
        });
    }
    // 进入游戏
    public void SendAccessServiceReq(int groupId, EnumAccessServiceType action)
    {
        CLGTDishuBt_AccessServiceReq req = new CLGTDishuBt_AccessServiceReq();
        req.group_id = groupId;
        req.action = (int)action;
        // Uses the same message key as the overload above but without an "Action" entry, so a
        // listener reading that key must check that it is present.
        netComponent.asyncRequestWithLock<CLGTDishuBt_AccessServiceAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCESSSERVICE_ACK", this, rsp,
                new Dictionary<string, object>()
                {
                    {"ActionType", action}
                });
        });
    }
    // 进入场地请求
    public void SendEnterSiteReq(int siteId, int roomId = -1, int seatId = -1)
    {
        // Before entering, clearWaitingResponse is called for each of the 25 in-room ack types
        // listed here. An in-room ack type added later needs its own line here to be handled the
        // same way.
        netComponent.clearWaitingResponse<CLFRChojiDishu_EnterGameAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_ExitGameAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_GetReadyAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_JoinMatchAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_GunValueChangeAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_ShootAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_MultiShootAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_HitAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_BossHitAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_BossRankAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_GunUnlockAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_BonusWheelAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_GunSwitchAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_IntegralGainQueryAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_WarheadLockAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_WarheadBoomAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_MultipleHitChangeAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_BossNextAppearTimeAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_BossSummonAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_AcrossShootAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_AcrossMultiShootAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_AcrossHitAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_AcrossBossHitAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_EnergyStoreAck>();
        netComponent.clearWaitingResponse<CLFRChojiDishu_EnergyShootAck>();
        CLFMChojiDishu_EnterSiteReq req = new CLFMChojiDishu_EnterSiteReq();
        Debug.LogError("进入渔场协议");
        // Only site_id goes to the server. roomId and seatId, both -1 by default, travel in the
        // NET_ENTERSITE_ACK dictionary for the listener.
        req.site_id = siteId;
        netComponent.asyncRequestWithLock<CLFMChojiDishu_EnterSiteAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ENTERSITE_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"SiteId",siteId },{"RoomId",roomId},{"SeatId",seatId}
            });
        });
    }

    // 退出场地请求
    public void SendExitSiteReq(int siteId, int reason = 0)
    {
        Debug.LogError("退出玩法请求");
        CLFMChojiDishu_ExitSiteReq req = new CLFMChojiDishu_ExitSiteReq();
        req.site_id = siteId;
        // reason is not part of the request; it is echoed with siteId to NET_EXITSITE_ACK
        // listeners.
        netComponent.asyncRequestWithLock<CLFMChojiDishu_xitSiteAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_EXITSITE_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"SiteId",siteId },
                {"Reason" ,reason}
            });
        });
    }

    // 进入玩法协议退出场地请求
    public void SendExitEnterSiteReq(int siteId)
    {
        Debug.LogError("退出玩法请求");
        CLFMChojiDishu_ExitSiteReq req = new CLFMChojiDishu_ExitSiteReq();
        // Exits with site id 0, not the siteId argument. siteId is used only after the exit ack,
        // to send SendEnterSiteReq(siteId, -1, -1), so the re-entry always follows the exit reply.
        // No NET_EXITSITE_ACK is broadcast on this path.
        req.site_id = 0;
        netComponent.asyncRequestWithLock<CLFMChojiDishu_xitSiteAck>(req, (rsp) => {
            SingleLeon<NetWorkcCon>.Instance.SendEnterSiteReq(siteId, -1, -1);
        });
    }

    #endregion

    #region 地鼠游戏玩法协议

    // 进入地鼠玩法请求
    public void SendEnterFishingGameReq(int configID, int roomId, int seatId)
    {
        Debug.LogError("进入捕地鼠游戏");
        CLFRChojiDishu_EnterGameReq req = new CLFRChojiDishu_EnterGameReq();
        req.config_id = configID;
        req.room_id = roomId;
        req.seat_id = seatId;
        // The reply goes straight to GopherRoomController together with configID instead of
        // through MsgCenter.
        netComponent.asyncRequestWithLock<CLFRChojiDishu_EnterGameAck>(req, (rsp) => {
            GopherRoomController.ProcessEnterFishingRoomAck(rsp, configID);
        });
    }

    // 退出玩法请求
    public void SendExitGameReq(Action action)
    {
        CLFRChojiDishu_ExitGameReq req = new CLFRChojiDishu_ExitGameReq();
        // action is handed to ProcessExitGameAck along with the reply, so the room controller
        // decides when to run it.
        netComponent.asyncRequestWithLock<CLFRChojiDishu_ExitGameAck>(req, (rsp) => {
            GopherRoomController.ProcessExitGameAck(rsp, action);
        });
    }

    // 进入游戏准备协议
    public void SendGetReadyReq()
    {
        CLFRChojiDishu_GetReadyReq req = new CLFRChojiDishu_GetReadyReq();
        // Unlike enter and exit, the ready request uses plain asyncRequest.
        netComponent.asyncRequest<CLFRChojiDishu_GetReadyAck>(req, (rsp) => {
            GopherRoomController.ProcessGetReadyAck(rsp);
        });
    }

    // 技能抛出地鼠 
    public void SendGopherHit(string ID, int angle = 0, int lockFishID = 0, byte multiple = 0)
    {
        //敲击地鼠
        ObjFire bullet = GopherRoomController.CreateVirtualBulletForPlayerSelf(angle, lockFishID, false, 0);
        // The local bullet is created before any network traffic, and if GopherRoomController
        // returns null nothing is sent. Index 0 marks a single shot, while the multi-shot methods
        // number their bullets from 1.
        if (bullet != null)
        {
            CLFRChojiDishu_ShootReq req = new CLFRChojiDishu_ShootReq();
            req.angle = angle;
            req.lock_fish = lockFishID;
            req.multiple = multiple;
            netComponent.asyncRequest<CLFRChojiDishu_ShootAck>(req, (rsp) => {
                GopherRoomController.ProcessShootAck(rsp, angle, bullet);
                // After the shoot ack is processed, a hit request follows for the id parsed from
                // ID and the bullet's BulletId. int.Parse throws inside this callback if ID is not
                // a plain integer, after ProcessShootAck has already run.
                SingleLeon<NetWorkcCon>.Instance.SendGopherHitReq(int.Parse(ID), bullet.BulletId);
            });
        }
    }

    // 瞄准地鼠
    public void SendCloneGopherShootReq(int[] angles, int[] lockFishIDs, byte multiple = 0)
    {
        // Skipped without any message outside the room game, as in most in-room senders below.
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        //打克隆幽灵地鼠
        CLFRChojiDishu_MultiShootReq req = new CLFRChojiDishu_MultiShootReq();
        req.shoot_len = (sbyte)2;
        ObjFire[] bullets = new ObjFire[angles.Length];
        CLFRChojiDishu_ShootInfo[] shoots = new CLFRChojiDishu_ShootInfo[angles.Length];
        for (int i = 0; i < angles.Length; i++)
        {
            shoots[i] = new CLFRChojiDishu_ShootInfo();
            shoots[i].angle = angles[i];
            shoots[i].lock_fish = lockFishIDs[i];
            // Bullet indices start at 1 (i + 1). lockFishIDs must be at least as long as angles,
            // or the indexing throws.
            bullets[i] = GopherRoomController.CreateVirtualBulletForPlayerSelf(shoots[i].angle, shoots[i].lock_fish, false, i + 1);
        }
        req.shoot_array = shoots;
        req.multiple = multiple;
        // Where/Count equals Length only when every bullet was created; if any is null, the
        // request is not sent.
        if (bullets
            .Where((a) => { return a != null; })
            .Count() == bullets.Length)
        {
            netComponent.asyncRequest<CLFRChojiDishu_MultiShootAck>(req, (rsp) => {
                GopherRoomController.ProcessCloneShootAck(rsp, bullets);
            });
        }
    }

    // 瞄准地鼠
    public void SendShootReq(int angle, int lockFishID, bool isPenetrate, byte multiple = 0)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        // Normal shots use the lock target and the plain Shoot message. Penetrating shots create
        // the bullet with lock 0 and the penetrate flag and use the Across variant, whose request
        // carries no lock_fish.
        if (!isPenetrate)
        {
            ObjFire bullet = GopherRoomController.CreateVirtualBulletForPlayerSelf(angle, lockFishID, false, 0);
            if (bullet != null)
            {
                CLFRChojiDishu_ShootReq req = new CLFRChojiDishu_ShootReq();
                req.angle = angle;
                req.lock_fish = lockFishID;
                req.multiple = multiple;
                netComponent.asyncRequest<CLFRChojiDishu_ShootAck>(req, (rsp) => {
                    GopherRoomController.ProcessShootAck(rsp, angle, bullet);
                });
            }
        }
        else
        {
            ObjFire bullet = GopherRoomController.CreateVirtualBulletForPlayerSelf(angle, 0, true, 0);
            if (bullet != null)
            {
                CLFRChojiDishu_AcrossShootReq req = new CLFRChojiDishu_AcrossShootReq();
                req.angle = angle;
                req.multiple = multiple;

                // The Across ack goes to its own handler with the same angle and local bullet.
                netComponent.asyncRequest<CLFRChojiDishu_AcrossShootAck>(req, (rsp) => {
                    GopherRoomController.ProcessAcrossShootAck(rsp, angle, bullet);
                });
            }
        }
    }

    // 瞄准地鼠
    public void SendCloneShootReq(int[] angles, int[] lockFishIDs, bool isPenetrate, byte multiple = 0)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        if (!isPenetrate)
        {
            CLFRChojiDishu_MultiShootReq req = new CLFRChojiDishu_MultiShootReq();
            // The shot count is narrowed to sbyte, so at most 127 angles fit in the length field.
            req.shoot_len = (sbyte)angles.Length;
            ObjFire[] bullets = new ObjFire[angles.Length];
            CLFRChojiDishu_ShootInfo[] shoots = new CLFRChojiDishu_ShootInfo[angles.Length];
            for (int i = 0; i < angles.Length; i++)
            {
                shoots[i] = new CLFRChojiDishu_ShootInfo();
                shoots[i].angle = angles[i];
                shoots[i].lock_fish = lockFishIDs[i];
                // For angles {30, 60}, this builds two ShootInfo entries and bullets numbered 1
                // and 2; the request goes out only if both bullets are non-null.
                bullets[i] = GopherRoomController.CreateVirtualBulletForPlayerSelf(shoots[i].angle, shoots[i].lock_fish, false, i + 1);
            }
            req.shoot_array = shoots;
            req.multiple = multiple;
            if (bullets
                .Where((a) => { return a != null; })
                .Count() == bullets.Length)
            {
                // ProcessCloneShootAck receives the whole bullet array, in the same order as
                // shoot_array.
                netComponent.asyncRequest<CLFRChojiDishu_MultiShootAck>(req, (rsp) => {
                    GopherRoomController.ProcessCloneShootAck(rsp, bullets);
                });
            }
        }
        else
        {
            // Penetrating volley: the shot array holds bare angles and every bullet is created
            // with lock 0 and the penetrate flag. The same all-bullets-present check decides
            // whether it is sent.
            CLFRChojiDishu_AcrossMultiShootReq req = new CLFRChojiDishu_AcrossMultiShootReq();
            req.shoot_len = (sbyte)angles.Length;
            ObjFire[] bullets = new ObjFire[angles.Length];
            int[] shoots = new int[angles.Length];
            for (int i = 0; i < angles.Length; i++)
            {
                shoots[i] = angles[i];
                bullets[i] = GopherRoomController.CreateVirtualBulletForPlayerSelf(shoots[i], 0, true, i + 1);
            }
            req.shoot_array = shoots;
            req.multiple = multiple;
            if (bullets
                .Where((a) => { return a != null; })
                .Count() == bullets.Length)
            {
                netComponent.asyncRequest<CLFRChojiDishu_AcrossMultiShootAck>(req, (rsp) => {
                    GopherRoomController.ProcessAcrossMultiShootAck(rsp, bullets);
                });
            }
        }
    }
    public void SendHitReq(int bulletId, int fishId, int[] related)
    {
        return;
    }

    // 击中地鼠请求
    public void SendGopherHitReq(int fishId, int bulletId, int[] related = null)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        CLFRChojiDishu_HitReq req = new CLFRChojiDishu_HitReq();
        req.bullet_id = bulletId;
        req.fish_id = fishId;
        // When related is null, the related-fish fields keep their defaults. Otherwise the array
        // is sent with its length narrowed to sbyte.
        if (!ReferenceEquals(related, null))
        {
            req.related_fish_array = related;
            req.related_fish_len = (sbyte)related.Length;
        }
        netComponent.asyncRequest<CLFRChojiDishu_HitAck>(req, (rsp) => {
            // GoPherHitAck receives fishId with the reply, since the ack handler takes the target
            // id from here.
            GopherRoomController.GoPherHitAck(rsp, fishId);
        });
    }

    // 机器人命中反馈
    public void SendRobotHitRpt(int bulletId, int fishId)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        CLFRChojiDishu_RobotHitRpt rpt = new CLFRChojiDishu_RobotHitRpt();
        rpt.bullet_id = bulletId;
        rpt.fish_id = fishId;
        // This is a report only: it goes out with send, so no ack callback is registered.
        netComponent.send(rpt);
    }

    // Boss命中请求
    public void SendBossHitReq(int bulletId)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        CLFRChojiDishu_BossHitReq req = new CLFRChojiDishu_BossHitReq();
        req.bullet_id = bulletId;
        netComponent.asyncRequest<CLFRChojiDishu_BossHitAck>(req, (rsp) => {
            // bulletId is passed on with the reply so ProcessBossHitAck can tie it to the shot.
            GopherRoomController.ProcessBossHitAck(rsp, bulletId);
        });
    }

    // 强化炮击中请求
    public void SendAcrossHitReq(int bulletId, int fishId, int[] related, long hitCache)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        // hitCache never goes into the request; it is only handed to ProcessAcrossHitAck with the
        // bullet and fish ids.
        CLFRChojiDishu_AcrossHitReq req = new CLFRChojiDishu_AcrossHitReq();
        req.bullet_id = bulletId;
        req.fish_id = fishId;
        if (!ReferenceEquals(related, null))
        {
            req.related_fish_array = related;
            req.related_fish_len = (sbyte)related.Length;
        }
        netComponent.asyncRequest<CLFRChojiDishu_AcrossHitAck>(req, (rsp) => {
            GopherRoomController.ProcessAcrossHitAck(rsp, bulletId, fishId, hitCache);
        });
    }

    // 强化炮击中Boss请求
    public void SendAcrossBossHitReq(int bulletId, long hitCache)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        // As with AcrossHit, hitCache stays on the client and is passed only to the ack handler.
        CLFRChojiDishu_AcrossBossHitReq req = new CLFRChojiDishu_AcrossBossHitReq();
        req.bullet_id = bulletId;
        netComponent.asyncRequest<CLFRChojiDishu_AcrossBossHitAck>(req, (rsp) => {
            GopherRoomController.ProcessAcrossBossHitAck(rsp, bulletId, hitCache);
        });
    }

    // 切换炮倍请求
    public void SendGunValueChangeReq(long gunValue)
    {
        if (!GameDefine.IsInFishingGame)
        {
            return;
        }
        CLFRChojiDishu_GunValueChangeReq req = new CLFRChojiDishu_GunValueChangeReq();
        // gun_value is a long here, unlike the int gunValue taken by the investment reward
        // request.
        req.gun_value = gunValue;
        netComponent.asyncRequest<CLFRChojiDishu_GunValueChangeAck>(req, (rsp) => {
            GopherRoomController.ProcessGunValueChangeAck(rsp);
        });
    }

    // 使用道具请求
    public void SendItemUseReq(int itemId, int itemSubId, long count = 1, int groupId = 1, int serviceId = 1)
    {
        // By default one item is used with group 1 and service 1. Item id, sub id and count are
        // also handed to ProcessItemUseAck with the reply.
        CLPFDfdL_ItemUseReq req = new CLPFDfdL_ItemUseReq();
        req.item = new CLPFDfdL_ItemInfo();
        req.item.item_id = itemId;
        req.item.item_sub_id = itemSubId;
        req.item.item_count = count;
        req.group_id = groupId;
        req.service_id = serviceId;
        netComponent.asyncRequest<CLPFDfdL_ItemUseAck>(req, (rsp) => {
            GopherRoomController.ProcessItemUseAck(rsp, itemId, itemSubId, count);
        });
    }

    // 购买道具请求
    public void SendItemBuyReq(int itemId, int itemSubId, long count = 1, Action action = null)
    {
        CLPFDfdL_ItemBuyReq req = new CLPFDfdL_ItemBuyReq();
        req.item = new CLPFDfdL_ItemInfo();
        req.item.item_id = itemId;
        req.item.item_sub_id = itemSubId;
        req.item.item_count = count;
        netComponent.asyncRequest<CLPFDfdL_ItemBuyAck>(req, (rsp) => {
            // action is not sent. It rides in the NET_ITEM_BUY_ACK dictionary under "action" and
            // may be null.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ITEM_BUY_ACK", this, rsp,
                new Dictionary<string, object>()
                {
                    {"action",action }
                });
        });
    }

    // 解锁炮数请求
    public void SendGunUnlockReq()
    {
        CLFRChojiDishu_GunUnlockReq req = new CLFRChojiDishu_GunUnlockReq();
        netComponent.asyncRequest<CLFRChojiDishu_GunUnlockAck>(req, (rsp) => {
            GopherRoomController.ProcessGunUnlockAck(rsp);
        });
    }

    // 请求锻造
    public void SendGunForgeReq(sbyte useCrystal, int gunvalue, int gunid)
    {
        CLFMChojiDishu_GunForgeReq req = new CLFMChojiDishu_GunForgeReq();
        req.use_crystal = useCrystal;
        // gunvalue is sent under curgunvalue; the reply is broadcast as NET_FORGE with no extra
        // data.
        req.curgunvalue = gunvalue;
        req.gunid = gunid;
        netComponent.asyncRequest<CLFMChojiDishu_GunForgeAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_FORGE", this, rsp);
        });
    }

    //請求點石成金
    public void SendReqGolden(int index)
    {
        CLFMChojiDishu_GunGoldenReq req = new CLFMChojiDishu_GunGoldenReq();
        // index is narrowed to sbyte, so only values from -128 to 127 keep their meaning.
        req.index = (sbyte)index;
        netComponent.asyncRequest<CLFMChojiDishu_GunGoldenAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GOLDEN", this, rsp);
        });
    }

    // 请求幸运转盘
    public void SendBonusWheelReq()
    {
        CLFRChojiDishu_BonusWheelReq req = new CLFRChojiDishu_BonusWheelReq();
        netComponent.asyncRequest<CLFRChojiDishu_BonusWheelAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BONUSWHEEL_ACK", this, rsp);
        });
    }

    // 切换炮台请求
    public void SendGunSwitchReq(int gunId)
    {
        CLFRChojiDishu_GunSwitchReq req = new CLFRChojiDishu_GunSwitchReq();
        req.gun_id = gunId;
        netComponent.asyncRequest<CLFRChojiDishu_GunSwitchAck>(req, (rsp) => {
            GopherRoomController.ProcessGunSwitchAck(rsp, gunId);
        });
    }

    // 修改头像请求
    public void SendModifyHeadReq(int headId)
    {
        CLPFDfdL_ModifyHeadReq req = new CLPFDfdL_ModifyHeadReq();
        req.new_head = headId;
        netComponent.asyncRequest<CLPFDfdL_ModifyHeadAck>(req, (rsp) => {
            // Only errcode 0 leads to setting the local player's head to headId. Any other code
            // shows the reply as a hint, logs, and leaves the local head unchanged.
            if (rsp.errcode != 0)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(rsp);
                Debug.LogError("系统错误1");
            }
            else
                SingleLeon<GameMainController>.Instance.Player.SetNewHead(headId);
        });
    }

    // 修改昵称请求
    public void SendModifyNicknameReq(string nickName)
    {
        CLPFDfdL_ModifyNicknameReq req = new CLPFDfdL_ModifyNicknameReq();
        req.new_nickname = nickName;
        netComponent.asyncRequest<CLPFDfdL_ModifyNicknameAck>(req, (rsp) => {
            // The requested nickname rides along to listeners; the reply's errcode is not checked
            // here.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MODIFYNICKNAME_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"NickName",nickName }
            });
        });
    }
    // 查询限购数量
    public void SendShopQueryBuyCountReq()
    {
        CLPFDfdL_ShopQueryBuyCountReq req = new CLPFDfdL_ShopQueryBuyCountReq();
        netComponent.asyncRequest<CLPFDfdL_ShopQueryBuyCountAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHOP_BUYCOUNT_QUERY", this, rsp);
        });
    }
    // 请求购买
    public void SendFShopBuyReq(int shopId)
    {
        CLPFDfdL_ShopBuyReq req = new CLPFDfdL_ShopBuyReq();
        req.shop_id = shopId;
        netComponent.asyncRequest<CLPFDfdL_ShopBuyAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHOP_BUY", this, rsp, new Dictionary<string, object>()
            {
                {"shopId",shopId }
            });
        });
    }

    // 请求充值
    public void SendRechargeReq(int payMode, int shopId, int contentType = 1)
    {
        CLPFDfdL_RechargeReq req = new CLPFDfdL_RechargeReq();
        req.pay_mode = payMode;
        // shopId is sent as content_id, with content_type defaulting to 1. A non-zero errcode
        // shows a hint; otherwise CLIENT_PAY_REQ is broadcast with the pay mode.
        req.content_id = shopId;
        req.content_type = contentType;
        netComponent.asyncRequest<CLPFDfdL_RechargeAck>(req, (rsp) => {
            if (rsp.errcode != 0)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(rsp);
                Debug.LogError("系统错误1");
            }
            else
                SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_PAY_REQ", this, rsp, new Dictionary<string, object>()
            {
                {"PayMode",payMode }
                });
        });
    }

    // 查询等级签到
    public void SendQuerySignReq()
    {
        CLPFDfdL_QuerySignReq req = new CLPFDfdL_QuerySignReq();
        netComponent.asyncRequest<CLPFDfdL_QuerySignAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_QUERY_SIGN", this, rsp);
        });
    }
    // 领取等级签到
    public void SendActSignReq()
    {
        CLPFDfdL_ActSignReq req = new CLPFDfdL_ActSignReq();
        netComponent.asyncRequest<CLPFDfdL_ActSignAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACT_SIGN", this, rsp);
        });
    }
    // VIP转盘查询次数
    public void SendQueryVipWheelReq()
    {
        CLPFDfdL_QueryVipWheelReq req = new CLPFDfdL_QueryVipWheelReq();
        netComponent.asyncRequest<CLPFDfdL_QueryVipWheelAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_VIPWHEEL_QUERY", this, rsp);
        });
    }
    // VIP转盘抽奖
    public void SendActVipWheelReq()
    {
        CLPFDfdL_ActVipWheelReq req = new CLPFDfdL_ActVipWheelReq();
        netComponent.asyncRequest<CLPFDfdL_ActVipWheelAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_VIPWHEEL_ACT", this, rsp);
        });
    }
    // 获取排行榜信息
    public void SendGetRankListReq(int rankType)
    {
        CLPFDfdL_GetRankListReq req = new CLPFDfdL_GetRankListReq();
        req.rank_type = rankType;
        netComponent.asyncRequest<CLPFDfdL_GetRankListAck>(req, (rsp) => {
            // Same errcode check as recharge: failures only show a hint, and NET_RANKINFO_ACK is
            // broadcast with rankType only on success.
            if (rsp.errcode != 0)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(rsp);
                Debug.LogError("系统错误1");
            }
            else
                SingInstance<MsgCenter>.Instance.SendMsg("NET_RANKINFO_ACK", this, rsp, new Dictionary<string, object>()
                {
                    {"rankType",rankType }
                });
        });
    }
    // 比赛场榜单
    public void SendMatchRankReq(int matchType)
    {
        CLFMChojiDishu_MatchRankReq req = new CLFMChojiDishu_MatchRankReq();
        // matchType is both sent and echoed under "matchType".
        req.match_type = matchType;
        netComponent.asyncRequest<CLFMChojiDishu_MatchRankAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MATCHRANK", this, rsp, new Dictionary<string, object>()
            {
                {"matchType",matchType }
            });
        });
    }

    // 参加比赛请求
    public void SendJoinMatchReq()
    {
        CLFRChojiDishu_JoinMatchReq req = new CLFRChojiDishu_JoinMatchReq();
        netComponent.asyncRequest<CLFRChojiDishu_JoinMatchAck>(req, (rsp) => {
            // The join-match reply goes straight to GopherRoomController.
            GopherRoomController.ProcessJoinMatchAck(rsp);
        });
    }

    // 查询所有邮件ID
    public void SendQueryAllMailId()
    {
        CLPFDfdL_MailQueryAllIdsReq req = new CLPFDfdL_MailQueryAllIdsReq();
        netComponent.asyncRequest<CLPFDfdL_MailQueryAllIdsAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_QUERY_ALL_MAIL", this, rsp);
        });
    }

    // 请求批量查询邮件内容
    public void SendMailBatchQueryContentReq(int[] reqIds, string language = "CN")
    {

        CLPFDfdL_MailBatchQueryContentReq req = new CLPFDfdL_MailBatchQueryContentReq();
        // len comes from reqIds.Length, so reqIds must not be null; language defaults to "CN".
        req.len = reqIds.Length;
        req.array = reqIds;
        req.language = language;
        netComponent.asyncRequest<CLPFDfdL_MailBatchQueryContentAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MAIL_CONTENT_ACK", this, rsp);
        });
    }

    // 请求查阅邮件（查阅表示已读，对于有道具的邮件未领取道具前不会删除）
    public void SendMailAccessReq(int mailId)
    {
        CLPFDfdL_MailAccessReq req = new CLPFDfdL_MailAccessReq();
        req.mail_id = mailId;
        netComponent.asyncRequest<CLPFDfdL_MailAccessAck>(req, (rsp) => {
            // mailId is echoed as "accessId" so the listener knows which mail the reply concerns.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MAIL_ACCESS_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"accessId",mailId }
            });
        });
    }

    // 请求领取邮件附件
    public void SendMailFetchItem(int mailId)
    {
        CLPFDfdL_MailFetchItemReq req = new CLPFDfdL_MailFetchItemReq();
        req.mail_id = mailId;
        netComponent.asyncRequest<CLPFDfdL_MailFetchItemAck>(req, (rsp) => {
            // mailId is echoed here under "fetchId" rather than "accessId".
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MAIL_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"fetchId",mailId }
            });
        });
    }

    // 请求删除邮件
    public void SendMailRemoveReq(sbyte removeType, int[] remove_ids)
    {
        CLPFDfdL_MailRemoveReq req = new CLPFDfdL_MailRemoveReq();
        req.remove_type = removeType;
        // A null id list is sent as length 0 with a null array; removeType goes out unchanged.
        req.remove_len = remove_ids == null ? 0 : remove_ids.Length;
        req.remove_ids = remove_ids;
        netComponent.asyncRequest<CLPFDfdL_MailRemoveAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MAIL_REMOVE_ACK", this, rsp);
        });
    }

    // GuildQueryRecommendList  工会推荐列表
    public void SendGuildQueryRecommendListReq(int operationType)
    {
        CLPFDfdL_GuildQueryRecommendListReq req = new CLPFDfdL_GuildQueryRecommendListReq();
        // operationType is not sent; it is only echoed to the NET_GUILD_RECOMMENDLIST_ACK
        // listener.
        netComponent.asyncRequest<CLPFDfdL_GuildQueryRecommendListAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_RECOMMENDLIST_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"OperationType",operationType }
            });
        });
    }
    // GuildJoin 请求加入
    public void SendGuildJoinReq(int guildId)
    {
        CLPFDfdL_GuildJoinReq req = new CLPFDfdL_GuildJoinReq();
        // guildId is sent and echoed under "GuildId".
        req.guild_id = guildId;
        netComponent.asyncRequest<CLPFDfdL_GuildJoinAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_JOIN_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"GuildId",guildId }
            });
        });
    }

    // GuildQuickJoin 请求直接快速加入
    public void SendGuildQuickJoinReq()
    {
        CLPFDfdL_GuildQuickJoinReq req = new CLPFDfdL_GuildQuickJoinReq();
        netComponent.asyncRequest<CLPFDfdL_GuildQuickJoinAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUICKJOIN_ACK", this, rsp);
        });
    }

    // GuildSearch  查找公会
    public void SendGuildSearchReq(int guildId)
    {
        CLPFDfdL_GuildSearchReq req = new CLPFDfdL_GuildSearchReq();
        req.guild_id = guildId;
        netComponent.asyncRequest<CLPFDfdL_GuildSearchAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_SEARCH_ACK", this, rsp);
        });
    }

    // GuildCreate  创建工会
    public void SendGuildCreateReq(string guildName, int badge, int userLevelLimit, int vipLevelLimit, sbyte allowAutoJoin)
    {
        CLPFDfdL_GuildCreateReq req = new CLPFDfdL_GuildCreateReq();
            // badge is sent as the guild icon, and allowAutoJoin as an sbyte.
            req.name = guildName;
             req.icon = badge;
             req.user_level_limit = userLevelLimit;
             req.vip_level_limit = vipLevelLimit;
             req.allow_auto_join = allowAutoJoin;
        netComponent.asyncRequest<CLPFDfdL_GuildCreateAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_CREATE_ACK", this, rsp);
            return;
        });
    }

    //GuildBagQueryInfo 公会仓库数据查询
    public void SendGuildBagQueryInfoReq(int operationType)
    {
        CLPFDfdL_GuildBagQueryInfoReq req = new CLPFDfdL_GuildBagQueryInfoReq();
        // As with the recommend list, operationType only travels to the listener.
        netComponent.asyncRequest<CLPFDfdL_GuildBagQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_CUILD_BAGQUERY_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"OperationType",operationType }
            });
        });
    }

    //GuildBagQueryLog  公会仓库日志查询
    public void SendGuildBagQueryLogReq(int page, int operationType)
    {
        CLPFDfdL_GuildBagQueryLogReq req = new CLPFDfdL_GuildBagQueryLogReq();
        req.page_index = page;
        // Uses the lock variant. page goes to the server as page_index and is echoed together with
        // operationType.
        netComponent.asyncRequestWithLock<CLPFDfdL_GuildBagQueryLogAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_BAGQUERYLOG_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"OperationType",operationType },{"Page",page}
            });
        });
    }

    // GuildBagStoreItem 公会存储请求
    public void SendGuildBagStoreItemReq(ItemInfo info)
    {
        CLPFDfdL_GuildBagStoreItemReq req = new CLPFDfdL_GuildBagStoreItemReq();
        CLPFDfdL_ItemInfo itemInfo = new CLPFDfdL_ItemInfo();
        // Copies the client ItemInfo into a protocol item; the original info object is what
        // listeners receive.
        itemInfo.item_id = info.ItemID;
        itemInfo.item_sub_id = info.ItemSubID;
        itemInfo.item_count = info.ItemCount;
        req.item = itemInfo;
        netComponent.asyncRequest<CLPFDfdL_GuildBagStoreItemAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_BAGSTORE_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"ItemInfo",info }
            });
        });
    }

    // GuildBagFetchItem 公会取出请求
    public void SendGuildBagFetchItemReq(ItemInfo info, int userId)
    {
        CLPFDfdL_GuildBagFetchItemReq req = new CLPFDfdL_GuildBagFetchItemReq();
        CLPFDfdL_ItemInfo itemInfo = new CLPFDfdL_ItemInfo();
        itemInfo.item_id = info.ItemID;
        itemInfo.item_sub_id = info.ItemSubID;
        itemInfo.item_count = info.ItemCount;
        req.item = itemInfo;
        // userId is both sent and echoed together with the item info.
        req.user_id = userId;
        netComponent.asyncRequest<CLPFDfdL_GuildBagFetchItemAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_BAGFETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"ItemInfo",info },{"UserId",userId}
            });
        });
    }

    //GuildQueryInfo 公会查询信息
    public void SendGuildQueryInfoReq(bool isOpenPanel)
    {
        CLPFDfdL_GuildQueryInfoReq req = new CLPFDfdL_GuildQueryInfoReq();
        // isOpenPanel is not sent; it only travels to the listener.
        netComponent.asyncRequest<CLPFDfdL_GuildQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUERYINFO_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"isOpenPanel",isOpenPanel }
            });
        });
    }

    // GuildKickMember 公会踢人
    public void SendGuildKickMemberReq(int[] idArr)
    {
        CLPFDfdL_GuildKickMemberReq req = new CLPFDfdL_GuildKickMemberReq();
        // id_len comes from idArr.Length, so a null array throws before anything is sent.
        req.id_len = idArr.Length;
        req.id_array = idArr;
        netComponent.asyncRequest<CLPFDfdL_GuildKickMemberAck>(req, (rsp) => {

            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_KICK_ACK", this, rsp);
        });
    }

    //GuildQueryJoinList 公会查询申请列表
    public void SendGuildQueryJoinListReq()
    {
        CLPFDfdL_GuildQueryJoinListReq req = new CLPFDfdL_GuildQueryJoinListReq();
        netComponent.asyncRequest<CLPFDfdL_GuildQueryJoinListAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUERYJOIN_ACK", this, rsp);
        });
    }

    //GuildHandleJoin 公会处理申请列表
    public void SendGuildHandleJoinReq(int id, int agree)
    {
        CLPFDfdL_GuildHandleJoinReq req = new CLPFDfdL_GuildHandleJoinReq();
        req.user_id = id;
        // agree is sent as the int the caller gives; nothing is echoed to listeners.
        req.agree = agree;
        netComponent.asyncRequest<CLPFDfdL_GuildHandleJoinAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_HANDLEJOIN_ACK", this, rsp);
        });
    }

    //GuildExit 公会退出
    public void SendGuildExitReq()
    {
        CLPFDfdL_GuildExitReq req = new CLPFDfdL_GuildExitReq();
        netComponent.asyncRequest<CLPFDfdL_GuildExitAck>(req, (rsp) => {

            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_EXIT_ACK", this, rsp);

        });

    }

    // GuildModifyInfo 公会修改信息
    public void SendGuildModifyInfoReq(Dictionary<string, object> data)
    {
        CLPFDfdL_GuildModifyInfoReq req = new CLPFDfdL_GuildModifyInfoReq();
        // Expects the keys name, desc, icon, user_level_limit, vip_level_limit and
        // allow_auto_join; a missing key throws KeyNotFoundException. Numbers go through ToString
        // and Parse, so both 5 and "5" work, but allow_auto_join must fit in an sbyte.
        req.name = data["name"].ToString();
        req.desc = data["desc"].ToString();
        req.icon = int.Parse(data["icon"].ToString());
        req.user_level_limit = int.Parse(data["user_level_limit"].ToString());
        req.vip_level_limit = int.Parse(data["vip_level_limit"].ToString());
        req.allow_auto_join = sbyte.Parse(data["allow_auto_join"].ToString());
        netComponent.asyncRequest<CLPFDfdL_GuildModifyInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_MODIFYINFO_ACK", this, rsp);
        });
    }

    // GuildUpgrade 公会升级
    public void SendGuildUpgradeReq()
    {
        CLPFDfdL_GuildUpgradeReq req = new CLPFDfdL_GuildUpgradeReq();
        netComponent.asyncRequest<CLPFDfdL_GuildUpgradeAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_UPGRADE_ACK", this, rsp);
        });
    }
    // GuildQueryRedPacketInfo 查询红包数据
    public void SendGuildQueryRedPacketInfo()
    {
        CLPFDfdL_GuildQueryRedPacketInfoReq req = new CLPFDfdL_GuildQueryRedPacketInfoReq();
        netComponent.asyncRequest<CLPFDfdL_GuildQueryRedPacketInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUERY_REDPACKETINFO_ACK", this, rsp);
        });
    }
    // GuildQueryRedPacketRank   查询红包排行榜
    public void SendGuildQueryRedPacketRankReq()
    {
        CLPFDfdL_GuildQueryRedPacketRankReq req = new CLPFDfdL_GuildQueryRedPacketRankReq();
        netComponent.asyncRequest<CLPFDfdL_GuildQueryRedPacketRankAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUERY_REDPACKETRANK_ACK", this, rsp);
        });
    }

    //GuildActRedPacket 激活红包
    public void SendGuildActRedPacketReq()
    {
        CLPFDfdL_GuildActRedPacketReq req = new CLPFDfdL_GuildActRedPacketReq();
        netComponent.asyncRequest<CLPFDfdL_GuildActRedPacketAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_ACTREDPACKET_ACK", this, rsp);
        });
    }

    //GuildQueryWelfare 查询会长申请福利数据
    public void SendGuildQueryWelfareReq()
    {
        CLPFDfdL_GuildQueryWelfareReq req = new CLPFDfdL_GuildQueryWelfareReq();
        netComponent.asyncRequest<CLPFDfdL_GuildQueryWelfareAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_QUERYWELFARE_ACK", this, rsp);
        });
    }

    //GuildFetchWelfare 工会领取福利
    public void SendGuildFetchWelfareReq()
    {
        CLPFDfdL_GuildFetchWelfareReq req = new CLPFDfdL_GuildFetchWelfareReq();
        netComponent.asyncRequest<CLPFDfdL_GuildFetchWelfareAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUILD_FETCHWELFARE_ACK", this, rsp);
        });
    }

    // 发送保持连接请求
    public IEnumerator SendTKeepAlive()
    {
        while (true)
        {
            // As a coroutine it does nothing until started with StartCoroutine. It waits 10
            // seconds before the first keep-alive, then sends one every 10 seconds until stopped.
            // WaitForSeconds uses scaled time, so a Time.timeScale of 0 pauses it.
            yield return new WaitForSeconds(10f);
            CLGTDishuBt_KeepAlive alive = new CLGTDishuBt_KeepAlive();
            // Keep-alives go out with send, so no reply is awaited.
            netComponent.send(alive);
        }
    }

    // 领取月卡奖品请求
    public void SendMonthCardFetchRewardReq()
    {
        CLPFDfdL_MonthCardFetchRewardReq req = new CLPFDfdL_MonthCardFetchRewardReq();
        netComponent.asyncRequest<CLPFDfdL_MonthCardFetchRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MONTHCARD_FETCH_ACK", this, rsp);
        });
    }
    // 每日充值查询请求
    public void SendRechargeDailyQueryReq()
    {
        CLPFDfdL_RechargeDailyQueryReq req = new CLPFDfdL_RechargeDailyQueryReq();
        netComponent.asyncRequest<CLPFDfdL_RechargeDailyQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_RECHARGEDAILY_QUERY_ACK", this, rsp);
        });
    }

    // 领取救济金请求
    public void SendReliefGoldFetchReq()
    {
        CLPFDfdL_ReliefGoldFetchReq req = new CLPFDfdL_ReliefGoldFetchReq();
        netComponent.asyncRequest<CLPFDfdL_ReliefGoldFetchAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_RELIEFGOLD_FETCH_ACK", this, rsp);
        });
    }

    // 查询任务
    public void SendTaskQueryReq()
    {
        CLPFDfdL_TaskQueryReq req = new CLPFDfdL_TaskQueryReq();
        netComponent.asyncRequest<CLPFDfdL_TaskQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TASK_QUERY_ACK", this, rsp);
        });
    }

    // 查询成就任务
    public void SendTaskAchieveQueryReq()
    {
        CLPFDfdL_TaskAchieveQueryInfoReq req = new CLPFDfdL_TaskAchieveQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_TaskAchieveQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TASK_ACHIEVE_QUERY_ACK", this, rsp);
        });
    }

    // 领取任务奖励
    public void SendTaskFetchTaskRewardsReq(int taskId)
    {
        CLPFDfdL_TaskFetchTaskRewardsReq req = new CLPFDfdL_TaskFetchTaskRewardsReq();
        // taskId is sent and echoed under "taskId".
        req.task_id = taskId;
        netComponent.asyncRequest<CLPFDfdL_TaskFetchTaskRewardsAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TASK_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"taskId" , taskId}
            });
        });
    }

    // 领取成就任务奖励
    public void SendTaskAchieveFetchRewardReq(int taskId)
    {
        CLPFDfdL_TaskAchieveFetchRewardReq req = new CLPFDfdL_TaskAchieveFetchRewardReq();
        // taskId goes into task_achieve_id and is echoed under the same "taskId" key as normal
        // tasks.
        req.task_achieve_id = taskId;
        netComponent.asyncRequest<CLPFDfdL_TaskAchieveFetchRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TASK_ACHIEVE_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"taskId" , taskId}
            });
        });
    }

    // 领取活跃奖励
    public void SendTaskFetchActiveRewardsReq(int taskId)
    {
        CLPFDfdL_TaskFetchActiveRewardsReq req = new CLPFDfdL_TaskFetchActiveRewardsReq();
        // taskId goes into active_id; listeners still see it as "taskId".
        req.active_id = taskId;
        netComponent.asyncRequest<CLPFDfdL_TaskFetchActiveRewardsAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TASK_ACTIVE_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"taskId" , taskId}
            });
        });
    }

    // 摇一摇请求查询
    public void SendShakeNumberQueryInfoReq()
    {
        CLPFDfdL_ShakeNumberQueryInfoReq req = new CLPFDfdL_ShakeNumberQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_ShakeNumberQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHAKENUMBER_QUERY_ACK", this, rsp);
        });
    }
    // 摇一摇请求摇动
    public void SendShakeNumberActReq()
    {
        CLPFDfdL_ShakeNumberActReq req = new CLPFDfdL_ShakeNumberActReq();
        netComponent.asyncRequest<CLPFDfdL_ShakeNumberActAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHAKENUMBER_ACT_ACK", this, rsp);
        });
    }
    // 摇一摇请求领取摇动奖励
    public void SendShakeNumberFetchRewardReq()
    {
        CLPFDfdL_ShakeNumberFetchRewardReq req = new CLPFDfdL_ShakeNumberFetchRewardReq();
        netComponent.asyncRequest<CLPFDfdL_ShakeNumberFetchRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHAKENUMBER_FETCHREWARD_ACK", this, rsp);
        });
    }
    // 摇一摇请求领取摇动宝箱奖励
    public void SendShakeNumberFetchBoxRewardReq(int day)
    {
        CLPFDfdL_ShakeNumberFetchBoxRewardReq req = new CLPFDfdL_ShakeNumberFetchBoxRewardReq();
        // day is sent and echoed under "day".
        req.day = day;
        netComponent.asyncRequest<CLPFDfdL_ShakeNumberFetchBoxRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_SHAKENUMBER_FETCHBOX_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"day" , day}
            });
        });
    }
    // 查询存钱罐
    public void SendWelfarePigQueryReq()
    {
        CLPFDfdL_WelfarePigQueryInfoReq req = new CLPFDfdL_WelfarePigQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_WelfarePigQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WELFAREPIG_QUERY_ACK", this, rsp);
        });
    }

    // 领取存钱罐材料
    public void SendWelfarePigFetchMaterialReq()
    {
        CLPFDfdL_WelfarePigFetchMaterialReq req = new CLPFDfdL_WelfarePigFetchMaterialReq();
        netComponent.asyncRequest<CLPFDfdL_WelfarePigFetchMaterialAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WELFAREPIG_FETCHMATERIAL_ACK", this, rsp);
        });
    }

    // 存钱罐砸碎
    public void SendWelfarePigBrokenReq()
    {
        CLPFDfdL_WelfarePigBrokenReq req = new CLPFDfdL_WelfarePigBrokenReq();
        netComponent.asyncRequest<CLPFDfdL_WelfarePigBrokenAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WELFAREPIG_BROKEN_ACK", this, rsp);
        });
    }

    // 存钱罐搜索
    public void SendWelfarePigSearchReq()
    {
        CLPFDfdL_WelfarePigSearchReq req = new CLPFDfdL_WelfarePigSearchReq();
        netComponent.asyncRequest<CLPFDfdL_WelfarePigSearchAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WELFAREPIG_SEARCH_ACK", this, rsp);
        });
    }

    // 炮倍投资请求查询
    public void SendInvestGunQueryInfoReq()
    {
        CLPFDfdL_InvestGunQueryInfoReq req = new CLPFDfdL_InvestGunQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_InvestGunQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_INVEST_GUN_QUERY_ACK", this, rsp);
        });
    }
    // 炮倍投资领取炮倍奖励
    public void SendInvestGunFetchRewardReq(int gunValue)
    {
        CLPFDfdL_InvestGunFetchRewardReq req = new CLPFDfdL_InvestGunFetchRewardReq();
        // gunValue is sent and echoed under "gunValue".
        req.gun_value = gunValue;
        netComponent.asyncRequest<CLPFDfdL_InvestGunFetchRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_INVEST_GUN_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"gunValue" , gunValue}
            });
        });
    }
    // 金币消费请求查询
    public void SendInvestCostQueryInfoReq()
    {
        CLPFDfdL_InvestCostQueryInfoReq req = new CLPFDfdL_InvestCostQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_InvestCostQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_INVEST_COST_QUERY_ACK", this, rsp);
        });
    }
    // 金币消费领取消费奖励
    public void SendInvestCostFetchRewardReq(int rewardId)
    {
        CLPFDfdL_InvestCostFetchRewardReq req = new CLPFDfdL_InvestCostFetchRewardReq();
        // rewardId is sent and echoed under "rewardId".
        req.reward_id = rewardId;
        netComponent.asyncRequest<CLPFDfdL_InvestCostFetchRewardAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_INVEST_COST_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"rewardId" , rewardId}
            });
        });
    }
    // 实物兑换请求查询地址
    public void SendRealGoodsQueryAddressReq()
    {
        CLPFDfdL_RealGoodsQueryAddressReq req = new CLPFDfdL_RealGoodsQueryAddressReq();
        netComponent.asyncRequest<CLPFDfdL_RealGoodsQueryAddressAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_REALGOODS_ADD_QUERY_ACK", this, rsp);
        });
    }
    // 实物兑换创建订单
    public void SendRealGoodsCreateOrderReq(int goodsId, string name, string phone, string address)
    {
        CLPFDfdL_RealGoodsCreateOrderReq req = new CLPFDfdL_RealGoodsCreateOrderReq();
        // Name, phone and address are sent as given; only goodsId is echoed to listeners.
        req.goods_id = goodsId;
        req.real_name = name;
        req.phone = phone;
        req.address = address;
        netComponent.asyncRequest<CLPFDfdL_RealGoodsCreateOrderAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_REALGOODS_CREATEORDER_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"GoodsId" , goodsId}
            });
        });
    }
    // 实物兑换请求查询兑换记录
    public void SendRealGoodsQueryExchangeLogReq()
    {
        CLPFDfdL_RealGoodsQueryExchangeLogReq req = new CLPFDfdL_RealGoodsQueryExchangeLogReq();
        netComponent.asyncRequest<CLPFDfdL_RealGoodsQueryExchangeLogAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_REALGOODS_LOG_QUERY_ACK", this, rsp);
        });
    }

    // 请求查询新手数据
    public void SendGuideDataQueryReq()
    {
        CLPFDfdL_GuideDataQueryReq req = new CLPFDfdL_GuideDataQueryReq();
        netComponent.asyncRequest<CLPFDfdL_GuideDataQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_GUIDE_QUERY_ACK", this, rsp);
        });
    }
    // 发送新手操作
    public void SendGuideDataActRpt(int flag)
    {
        CLPFDfdL_GuideDataActRpt req = new CLPFDfdL_GuideDataActRpt();
        req.flag = flag;
        // The guide flag goes out with send, so no ack is registered.
        netComponent.send(req);
    }
    // 请求锁定鱼
    public void SendWarheadLockReq(ItemInfo bombInfo, int fishId)
    {
        CLFRChojiDishu_WarheadLockReq req = new CLFRChojiDishu_WarheadLockReq();
        req.item_id = bombInfo.ItemID;
        req.item_sub_id = bombInfo.ItemSubID;
        // ItemCount is narrowed to int for item_count.
        req.item_count = (int)bombInfo.ItemCount;
        req.fish_id = fishId;
        netComponent.asyncRequest<CLFRChojiDishu_WarheadLockAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WARHEAD_LOCK_ACK", this, rsp);
        });
    }
    // 请求核弹爆炸
    public void SendWarheadBoomReq()
    {
        CLFRChojiDishu_WarheadBoomReq req = new CLFRChojiDishu_WarheadBoomReq();
        netComponent.asyncRequest<CLFRChojiDishu_WarheadBoomAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_WARHEAD_BOOM_ACK", this, rsp);
        });
    }

    // 查询房间人数（摘要）
    public void SendRoomUserCountSummaryReq()
    {
        CLFMChojiDishu_RoomUserCountSummaryReq req = new CLFMChojiDishu_RoomUserCountSummaryReq();
        // The site id is fixed at 1, as in the detail query below.
        req.site_id = 1;
        netComponent.asyncRequest<CLFMChojiDishu_RoomUserCountSummaryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ROOM_USERCOUNT_SUMMARY_ACK", this, rsp);
        });
    }

    // 查询房间人数（明细）
    public void SendRoomUserCountDetailReq(int configId, int startId, int count)
    {
        CLFMChojiDishu_RoomUserCountDetailReq req = new CLFMChojiDishu_RoomUserCountDetailReq();
        req.site_id = 1;
        req.config_id = configId;
        // Asks for count rooms starting at startId within configId, all in site 1.
        req.start_room_id = startId;
        req.count = count;

        netComponent.asyncRequest<CLFMChojiDishu_RoomUserCountDetailAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ROOM_USERCOUNT_DETAIL_ACK", this, rsp);
        });
    }

    // 查询地鼠积分赚钱统计
    public void SendIntegralGainQueryReq()
    {
        CLFRChojiDishu_IntegralGainQueryReq req = new CLFRChojiDishu_IntegralGainQueryReq();
        netComponent.asyncRequest<CLFRChojiDishu_IntegralGainQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_INTEGRAL_GAIN_QUERY_ACK", this, rsp);
        });
    }

    // 首充福利
    public void SendFirstPackageFetchReq(int bet)
    {
        CLPFDfdL_FirstPackageFetchReq req = new CLPFDfdL_FirstPackageFetchReq();
        // bet is narrowed to sbyte before sending.
        req.bet = (sbyte)bet;
        netComponent.asyncRequest<CLPFDfdL_FirstPackageFetchAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_FIRST_PACKAGE_FETCH_ACK", this, rsp);
        });
    }

    // 切换能量炮
    public void SendMultipleHitChangeReq(int value)
    {
        CLFRChojiDishu_MultipleHitChangeReq req = new CLFRChojiDishu_MultipleHitChangeReq();
        req.value = value;
        // The reply is broadcast as is; value is not echoed.
        netComponent.asyncRequest<CLFRChojiDishu_MultipleHitChangeAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_MULTIPLE_HIT_CHANGE_ACK", this, rsp);
        });
    }

    // 查询BOSS下一次出现时间
    public void SendBossNextAppearTimeReq()
    {
        CLFRChojiDishu_BossNextAppearTimeReq req = new CLFRChojiDishu_BossNextAppearTimeReq();
        netComponent.asyncRequest<CLFRChojiDishu_BossNextAppearTimeAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BOSS_NEXT_APPEAR_TIME_ACK", this, rsp);
        });
    }
    // 排行榜
    public void SendBossRankReq()
    {
        CLFRChojiDishu_BossRankReq req = new CLFRChojiDishu_BossRankReq();
        netComponent.asyncRequest<CLFRChojiDishu_BossRankAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BOSS_RANK_ACK", this, rsp);
        });
    }

    // 请求兑换CDK码
    public void SendCdkeyFetchRewardReq(string code)
    {
        CLPFDfdL_CdkeyFetchRewardReq req = new CLPFDfdL_CdkeyFetchRewardReq();
        req.code = code;
        netComponent.asyncRequest<CLPFDfdL_CdkeyFetchRewardAck>(req, (rsp) => {
            // The reply is broadcast with no echo of the code that was redeemed.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_CDKEY_FETCH_REWARD_ACK", this, rsp);
        });
    }
    // 请求账号绑定状态
    public void SendAccountBindStateReq()
    {
        CLPFDfdL_AccountBindStateReq req = new CLPFDfdL_AccountBindStateReq();
        netComponent.asyncRequest<CLPFDfdL_AccountBindStateAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_BIND_STATE_ACK", this, rsp);

        });
    }
    // 请求绑定手机号
    public void SendAccountPhoneBindReq(string phone, string smsAppKey, string smsZone, string smsCode, string password)
    {
        CLPFDfdL_AccountPhoneBindReq req = new CLPFDfdL_AccountPhoneBindReq();
        req.phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        // The password goes into the request as given, unlike the web account calls, which encode
        // it with CA3Encode.
        req.password = password;
        netComponent.asyncRequest<CLPFDfdL_AccountPhoneBindAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_PHONE_BIND_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Phone",phone }
            });
        });
    }
    // 请求换绑手机号1
    public void SendAccountPhoneChange1Req(string phone, string smsAppKey, string smsZone, string smsCode)
    {
        CLPFDfdL_AccountPhoneChange1Req req = new CLPFDfdL_AccountPhoneChange1Req();
        req.phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        netComponent.asyncRequest<CLPFDfdL_AccountPhoneChange1Ack>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_PHONE_CHANGE1_ACK", this, rsp);
        });
    }
    // 请求换绑手机号2
    public void SendAccountPhoneChange2Req(string phone, string smsAppKey, string smsZone, string smsCode)
    {
        CLPFDfdL_AccountPhoneChange2Req req = new CLPFDfdL_AccountPhoneChange2Req();
        // Change2 puts the phone into new_phone, while Change1 uses phone; only Change2 echoes it
        // to listeners.
        req.new_phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        netComponent.asyncRequest<CLPFDfdL_AccountPhoneChange2Ack>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_PHONE_CHANGE2_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Phone",phone }
            });
        });
    }
    // 账号绑定请求
    public void SendAccountUniformBindReq(string phone, string smsAppKey, string smsZone, string smsCode, byte type, string token)
    {
        CLPFDfdL_AccountUniformBindReq req = new CLPFDfdL_AccountUniformBindReq();
        req.phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        // type is a byte and is echoed for listeners; token is passed as given.
        req.type = type;
        req.token = token;
        netComponent.asyncRequest<CLPFDfdL_AccountUniformBindAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_UNIFORM_BIND_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Type",type }
            });
        });
    }
    // 账号解绑请求
    public void SendAccountUniformUnbindReq(string phone, string smsAppKey, string smsZone, string smsCode, byte type)
    {
        CLPFDfdL_AccountUniformUnbindReq req = new CLPFDfdL_AccountUniformUnbindReq();
        req.phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        // type is sent and echoed under "Type", as in the bind request.
        req.type = type;
        netComponent.asyncRequest<CLPFDfdL_AccountUniformUnbindAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_ACCOUNT_UNIFORM_UNBIND_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Type",type }
            });
        });
    }
    // 保险柜密码初始化请求
    public void SendBankPasswordInitReq(string password)
    {
        CLPFDfdL_BankPasswordInitReq req = new CLPFDfdL_BankPasswordInitReq();
        // The password is sent as given and also placed in the ack dictionary under "Password".
        req.password = password;
        netComponent.asyncRequest<CLPFDfdL_BankPasswordInitAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_PASSWORD_INIT_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Password",password }
            });
        });
    }
    // 保险柜密码验证请求
    public void SendBankPasswordVerifyReq(string password)
    {
        CLPFDfdL_BankPasswordVerifyReq req = new CLPFDfdL_BankPasswordVerifyReq();
        req.password = password;
        netComponent.asyncRequest<CLPFDfdL_BankPasswordVerifyAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_PASSWORD_VERIFY_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Password",password }
            });
        });
    }
    // 保险柜密码修改请求
    public void SendBankPasswordModifyReq(string oldPassword, string newPassword)
    {
        CLPFDfdL_BankPasswordModifyReq req = new CLPFDfdL_BankPasswordModifyReq();
        req.origin_password = oldPassword;
        req.new_password = newPassword;
        netComponent.asyncRequest<CLPFDfdL_BankPasswordModifyAck>(req, (rsp) => {
            // Only newPassword is echoed under "Password".
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_PASSWORD_MODIFY_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Password",newPassword }
            });
        });
    }
    // 保险柜密码重设请求
    public void SendBankPasswordResetReq(string phone, string smsAppKey, string smsZone, string smsCode, string password)
    {
        CLPFDfdL_BankPasswordResetReq req = new CLPFDfdL_BankPasswordResetReq();
        req.phone = phone;
        req.sms_app_key = smsAppKey;
        req.sms_zone = smsZone;
        req.sms_code = smsCode;
        // The new password is sent as new_password and echoed under "Password".
        req.new_password = password;
        netComponent.asyncRequest<CLPFDfdL_BankPasswordResetAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_PASSWORD_RESET_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Password",password }
            });
        });
    }
    // 保险柜查询道具请求
    public void SendBankItemQueryReq()
    {
        CLPFDfdL_BankItemQueryReq req = new CLPFDfdL_BankItemQueryReq();
        netComponent.asyncRequest<CLPFDfdL_BankItemQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_ITEM_QUERY_ACK", this, rsp);
        });
    }
    // 保险柜存储道具请求
    public void SendBankItemStoreReq(int itemId, int itemSubId, long count)
    {
        CLPFDfdL_BankItemStoreReq req = new CLPFDfdL_BankItemStoreReq();
        req.item = new CLPFDfdL_ItemInfo();
        req.item.item_id = itemId;
        req.item.item_sub_id = itemSubId;
        req.item.item_count = count;
        netComponent.asyncRequest<CLPFDfdL_BankItemStoreAck>(req, (rsp) => {
            // Listeners receive req.item, the item built above, rather than the three arguments.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_ITEM_STORE_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Item",req.item }
            });
        });
    }
    // 保险柜取出道具请求
    public void SendBankItemFetchReq(int itemId, int itemSubId, long count)
    {
        CLPFDfdL_BankItemFetchReq req = new CLPFDfdL_BankItemFetchReq();
        req.item = new CLPFDfdL_ItemInfo();
        req.item.item_id = itemId;
        req.item.item_sub_id = itemSubId;
        req.item.item_count = count;
        netComponent.asyncRequest<CLPFDfdL_BankItemFetchAck>(req, (rsp) => {
            // Listeners get the same item object that was sent.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_ITEM_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Item",req.item }
            });
        });
    }
    // 保险柜缓存道具转赠请求
    public void SendBankItemSendReq(int itemId, int itemSubId, long count, int userId)
    {
        CLPFDfdL_BankItemSendReq req = new CLPFDfdL_BankItemSendReq();
        req.item = new CLPFDfdL_ItemInfo();
        req.item.item_id = itemId;
        req.item.item_sub_id = itemSubId;
        req.item.item_count = count;
        req.user_id = userId;
        // userId is sent, but only the item is echoed to listeners.
        netComponent.asyncRequest<CLPFDfdL_BankItemSendAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_ITEM_SEND_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Item",req.item }
            });
        });
    }

    // 保险柜日志查询请求
    public void SendBankItemLogQueryReq()
    {
        CLPFDfdL_BankItemLogQueryReq req = new CLPFDfdL_BankItemLogQueryReq();
        netComponent.asyncRequest<CLPFDfdL_BankItemLogQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_BANK_ITEM_LOG_QUERY_ACK", this, rsp);
        });
    }

    // 查询ID用户昵称
    public void SendPlayerNicknameQueryReq(int userId)
    {
        CLPFDfdL_PlayerNicknameQueryReq req = new CLPFDfdL_PlayerNicknameQueryReq();
        req.user_id = userId;
        netComponent.asyncRequest<CLPFDfdL_PlayerNicknameQueryAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_PLAYER_NICKNAME_QUERY_ACK", this, rsp);
        });
    }

    //请求积攒能量炮
    public void SendEnergyStoreReq()
    {
        CLFRChojiDishu_EnergyStoreReq req = new CLFRChojiDishu_EnergyStoreReq();
        netComponent.asyncRequest<CLFRChojiDishu_EnergyStoreAck>(req, (rsp) => {
            // The energy store reply goes straight to GopherRoomController.
            GopherRoomController.ProcessEnergyStoreAck(rsp);
        });
    }

    //请求发射能量炮
    public void SendEnergyShootReq(int angle, int[] idArray)
    {
        CLFRChojiDishu_EnergyShootReq req = new CLFRChojiDishu_EnergyShootReq();
        req.angle = angle;
        // idArray must not be null, and its length is narrowed to sbyte.
        req.related_fish_len = (sbyte)idArray.Length;
        req.related_fish_array = idArray;
        netComponent.asyncRequest<CLFRChojiDishu_EnergyShootAck>(req, (rsp) => {
            GopherRoomController.ProcessEnergyShootAck(rsp);
        });
    }

    // 查询代理基本信息
    public void SendAgentQueryInfoReq()
    {
        CLPFDfdL_AgentQueryInfoReq req = new CLPFDfdL_AgentQueryInfoReq();
        netComponent.asyncRequest<CLPFDfdL_AgentQueryInfoAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_AGENT_QUERY_INFO_ACK", this, rsp);
        });
    }

    // 查询代理子账号数量
    public void SendAgentQuerySubAccountAmountReq()
    {
        CLPFDfdL_AgentQuerySubAccountAmountReq req = new CLPFDfdL_AgentQuerySubAccountAmountReq();
        netComponent.asyncRequest<CLPFDfdL_AgentQuerySubAccountAmountAck>(req, (rsp) => {

            SingInstance<MsgCenter>.Instance.SendMsg("NET_AGENT_QUERY_SUB_AMOUNT_ACK", this, rsp);
        });
    }

    // 查询代理子账号贡献列表
    public void SendAgentQueryContributionListReq(int page)
    {
        CLPFDfdL_AgentQueryContributionListReq req = new CLPFDfdL_AgentQueryContributionListReq();
        req.page_index = page;
        netComponent.asyncRequest<CLPFDfdL_AgentQueryContributionListAck>(req, (rsp) => {
            // page is echoed under "Page" so the listener knows which page arrived.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_AGENT_QUERY_SUB_LIST_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"Page" , page}
            });
        });
    }

    // 查询代理子账号贡献详情
    public void SendAgentQueryContributionUserReq(int userId, int page)
    {
        CLPFDfdL_AgentQueryContributionUserReq req = new CLPFDfdL_AgentQueryContributionUserReq();
        req.user_id = userId;
        req.page_index = page;
        netComponent.asyncRequest<CLPFDfdL_AgentQueryContributionUserAck>(req, (rsp) => {
            // Both userId and page are echoed so paged replies can be matched.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_AGENT_QUERY_USER_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"UserId", userId},{"Page", page}
            });
        });
    }
    public void SendCLFRTreasureGameBalanceReq(int result_length , sbyte[] result_array )
    {
        CLFRChojiDishu_TreasureGameBalanceReq req = new CLFRChojiDishu_TreasureGameBalanceReq();
        // result_length is sent as passed, not derived from result_array, so the caller has to
        // keep the two consistent.
        req.result_length = result_length;
        req.result_array = result_array;

        netComponent.asyncRequest<CLFRChojiDishu_TreasureGameBalanceAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_TREASURE_GAME_BALANCE_ACK", this, rsp);
        });
    }
    public void SendLastGameQueryReq()
    {
        CLPFDfdL_LastGameQueryReq req = new CLPFDfdL_LastGameQueryReq();
        netComponent.asyncRequest<CLPFDfdL_LastGameQueryAck>(req, (rsp) => {
            // The reply is broadcast as NET_LAST_GAME_QUERY_ACK with no extra data.
            SingInstance<MsgCenter>.Instance.SendMsg("NET_LAST_GAME_QUERY_ACK", this, rsp);
        });
      
    }

    // 领取排行榜奖励
    public void SendRankRewardFetchReq(int rankType)
    {
        CLPFDfdL_RankRewardFetchReq req = new CLPFDfdL_RankRewardFetchReq();
        // rankType is sent narrowed to sbyte, but the listener gets the original int.
        req.rank_type = (sbyte)rankType;
        netComponent.asyncRequest<CLPFDfdL_RankRewardFetchAck>(req, (rsp) => {
            SingInstance<MsgCenter>.Instance.SendMsg("NET_RANK_REWARD_FETCH_ACK", this, rsp, new Dictionary<string, object>()
            {
                {"rankType",rankType}
            });
        });
    }
    // 领取字节聚合广告
    public void SendByteDanceAdReq(int adstype, int state, int subtype)
    {
        CLPFDfdL_PlayAdsReq req = new CLPFDfdL_PlayAdsReq();
        // state goes to mtype, and adstype and subtype to the first and second ad type fields; the
        // reply callback does nothing.
        req.mtype = state;
        req.adsfirsttype = adstype;
        req.adssecondtype = subtype;
        netComponent.asyncRequest<CLPFDfdL_PlayAdsReq>(req, (rsp) => {
        });
    }
    public void SendFishTideForTestReq()
    {
        CLFRChojiDishu_FishTideForTestReq req = new CLFRChojiDishu_FishTideForTestReq();
        netComponent.asyncRequest<CLFRChojiDishu_FishTideForTestAck>(req, (rsp) => {

            // Only logs the reply's errcode; nothing else reacts to it.
            Debug.Log(string.Format("召唤地鼠潮：{0}", rsp.errcode));
        });
    }
    #endregion
}
