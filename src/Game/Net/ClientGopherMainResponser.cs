/*
 * Rebroadcasts the hall server's enter-server notice unchanged as the MsgCenter event
 * NET_ENTERSERVER_NTF.
 */
using DRAROZA;

// 地鼠大厅服务器主动推送的消息
public class ClientGopherMainResponser : ClientGopherMainResponserBase
{
    // 进入地鼠服务器：解锁炮倍、锤子、倍击、奖池(GameRoomModule 处理)
    public override void onRecv_CLFMChojiDishu_EnterServerNtf(CLFMChojiDishu_EnterServerNtf proto)
    {
        SingInstance<MsgCenter>.Instance.SendMsg("NET_ENTERSERVER_NTF", this, proto);
    }
}
