// Stand-in for WeChat sign-in, as the phone's platform layer hands it to the game: hears CLIENT_AUTHORIZE_REQ and answers
// CLIENT_AUTHORIZE_ACK with the platform and an authorization code for this device's WeChat user (always the same code).
using System.Collections.Generic;
using UnityEngine;

public static class WechatAuthorize
{
    public static void Listen()
    {
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_AUTHORIZE_REQ", onAuthorizeReq);
    }

    static void onAuthorizeReq(Msg msg)
    {
        string code = "wx-" + SystemInfo.deviceUniqueIdentifier;
        Debug.Log(string.Format("WechatAuthorize: platform {0} authorized, code {1}", msg["platform"], code));
        SingInstance<MsgCenter>.Instance.SendMsg("CLIENT_AUTHORIZE_ACK", null, null, new Dictionary<string, object>()
        {
            { "platform", msg["platform"] },
            { "code", code }
        });
    }
}
