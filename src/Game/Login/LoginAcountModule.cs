/*
 * Drives login over the network as a chain of callbacks. SendNetConnect fetches the gateway
 * address and connects, and a successful connection sends the handshake. The NET_HAND_ACK handler
 * answers with a login request carrying the returned random key. The login reply either builds the
 * player and opens the lobby, or reports the error and closes the connection. Access requests go
 * through NetWorkcCon, and their reply handler runs the Action carried on the message.
 */
using System;
using DRAROZA;

// 登录：web 接口取网关地址 -> 连接 -> 握手 -> 登录 -> 大厅；进入/退出服务
[Modules]
public class LoginAcountModule : BaseMsgModule
{
    public LoginAcountModule()
    {
        AutoRegister = true;
    }

    protected override void OnLoad()
    {
        SingInstance<MsgCenter>.Instance.AddListener("NET_HAND_ACK", handAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_LOGIN_PLATFORM_ACK", loginPlatformAck);
        SingInstance<MsgCenter>.Instance.AddListener("NET_ACCESSSERVICE_ACK", accessServiceAck);
    }

    protected override void OnRelease()
    {
        // Removes the same three handlers that OnLoad adds; keep both lists matched when adding a
        // message.
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_HAND_ACK", handAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_LOGIN_PLATFORM_ACK", loginPlatformAck);
        SingInstance<MsgCenter>.Instance.RemoveListener("NET_ACCESSSERVICE_ACK", accessServiceAck);
    }

    // 连接网关并登录(loginType 见 GameDefine.LoginType)
    public void SendNetConnect(int loginType)
    {
        GameDefine.LoginType = loginType;
        NetWorkcCon net = SingleLeon<NetWorkcCon>.Instance;
        net.GetIpPort(() =>
        {
            // Runs inside the GetIpPort callback, so GameDefine.Ip and Port are read only after
            // that step finishes.
            net.netComponent.connect(GameDefine.Ip, GameDefine.Port, connected =>
            {
                if (connected)
                {
                    net.SendHandReq();
                }
                else
                {
                    SingleLeon<GameMainController>.Instance.CreateHintMsg("连接服务器失败");
                }
            });
        });
    }

    // 进入/退出服务；成功后调用 action
    public void AccessServiceReq(int groupId, EnumAccessServiceType actionType, Action action = null)
    {
        SingleLeon<NetWorkcCon>.Instance.SendAccessServiceReq(groupId, actionType, action);
    }

    private void handAck(Msg msg)
    {
        CLGTDishuBt_HandAck ack = msg.Content as CLGTDishuBt_HandAck;
        SingleLeon<NetWorkcCon>.Instance.SendLoginPlatformReq(ack.random_key);
    }

    private void loginPlatformAck(Msg msg)
    {
        CLGTDishuBt_LoginAck ack = msg.Content as CLGTDishuBt_LoginAck;
        GameMainController main = SingleLeon<GameMainController>.Instance;
        if (ack.errcode != 0)
        {
            // An errcode of -1 gets the expired-login text; any other non-zero code, such as 3, is
            // shown inside the generic failure message.
            main.CreateHintMsg(ack.errcode == -1 ? "登录已失效，请重新登录" : string.Format("登录失败(错误码 {0})", ack.errcode));
            SingleLeon<NetWorkcCon>.Instance.netComponent.close();
            return;
        }
        main.Player = new GamePlayer(ack);
        // The player, server time, keepalive and disconnect handling are all set up before the
        // lobby opens; the disconnect handler is assigned rather than added, so it replaces any
        // earlier one.
        TimeController.SetServerTimestamp(ack.server_time);
        NetWorkcCon net = SingleLeon<NetWorkcCon>.Instance;
        net.StartCoroutine(net.SendTKeepAlive());
        // 断线：提示后回到登录界面
        net.netComponent.onDisconnected = () =>
        {
            main.CreateHintMsg("与服务器断开连接");
            main.ReturnToLogin();
        };
        // Closing a panel that is not open does nothing, so this works whether the player came
        // from the register screen or the login screen.
        PanelManager panels = SingInstance<PanelManager>.Instance;
        panels.ClosePanel(UIKeyManager.RegisterAcountUI);
        panels.ClosePanel(UIKeyManager.LoginGameUI);
        panels.OpenPanel(UIKeyManager.GreatHallUI);
    }

    private void accessServiceAck(Msg msg)
    {
        CLGTDishuBt_AccessServiceAck ack = msg.Content as CLGTDishuBt_AccessServiceAck;
        if (ack.errcode != 0)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsgByResponseProtocol(ack);
            return;
        }
        Action action = msg["Action"] as Action;
        if (action != null)
        {
            action();
        }
    }
}
