/*
 * Keeps the logged-in player and supplies the main camera, finding it or creating one when none
 * exists. It also shows short-lived hint popups and runs a camera-shake coroutine. Quitting
 * branches on GameDefine.SceneType: in the gopher scene it opens the leave-game panel or sends
 * exit-game then exit-site, and elsewhere it asks with a message box, logs out and falls back to
 * ReturnToLogin. ReturnToLogin stops the network component, clears Player and the panels, then
 * opens the login screen.
 */
using System.Collections;
using System.Reflection;
using DRAROZA;
using UnityEngine;
using UnityEngine.UI;

// 游戏主控：当前玩家、主相机、屏幕提示、退出场景
public class GameMainController : SingleLeon<GameMainController>
{
    /// <summary>
    /// HintView is the prefab path passed to ResourceManager.LoadPrefab, and HintTime is the delay
    /// in seconds given to Destroy.
    /// </summary>
    private const string HintView = "UI/HintMsg";
    private const float HintTime = 2f;

    private Camera mainCamera;
    private Coroutine shaking;
    private Vector3 cameraOrigin;

    // 登录成功后的玩家；未登录为 null
    public GamePlayer Player { get; set; }

    // 场景里的主相机；没有时建一个
    public Camera MainCamera
    {
        get
        {
            // Unity's == treats a destroyed camera as null, so a camera destroyed with its scene
            // is looked up again through Camera.main.
            if (mainCamera == null)
            {
                mainCamera = Camera.main;
            }
            if (mainCamera == null)
            {
                // The fallback camera is tagged MainCamera so that later Camera.main lookups find
                // it, and it is parented under this controller with local coordinates.
                GameObject go = new GameObject("Main Camera");
                go.tag = "MainCamera";
                go.transform.SetParent(transform, false);
                mainCamera = go.AddComponent<Camera>();
            }
            return mainCamera;
        }
    }

    // 屏幕中间的提示，约 2 秒后消失
    public void CreateHintMsg(string content)
    {
        GameObject view = SingInstance<ResourceManager>.Instance.LoadPrefab(HintView);
        // If the prefab cannot be loaded, no hint is shown and nothing is reported.
        if (view == null)
        {
            return;
        }
        GameObject go = Instantiate(view, SingInstance<PanelManager>.Instance.UIRoot, false);
        go.name = "HintMsg";
        go.SetActive(true);
        go.GetComponentInChildren<Text>().text = content;
        // Moving the hint to the last sibling draws it above the panels already under UIRoot; each
        // call makes a new instance, which Destroy removes after HintTime.
        go.transform.SetAsLastSibling();
        Destroy(go, HintTime);
    }

    // 应答的错误码提示
    public void CreateHintMsgByResponseProtocol(INetProtocol ack)
    {
        // GetField without binding flags finds only a public instance field named errcode. When
        // the field is missing, errcode stays null and string.Format prints it as empty text; an
        // ack whose errcode is 5 shows 5 in the hint and in the log.
        FieldInfo field = ack.GetType().GetField("errcode");
        object errcode = field != null ? field.GetValue(ack) : null;
        CreateHintMsg(string.Format("操作失败(错误码 {0})", errcode));
        Debug.LogWarning(string.Format("{0} errcode={1}", ack.GetType().Name, errcode));
    }

    // 询问后退出：房间里打开离开房间界面，其它地方用消息框确认后回到登录界面
    public void QuitScene(string content)
    {
        if (GameDefine.SceneType == EnumSceneType.GopherScene)
        {
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LeaveGameUI);
            return;
        }
        // The message-box callback ignores its argument and runs DoQuitScene.
        SingInstance<PanelManager>.Instance.OpenMsgBoxUI(content, 10, EnumMsgBoxType.OK_CANCEL, args => DoQuitScene());
    }

    // 房间里：退出玩法和场地，回到大厅；其它地方：登出，回到登录界面
    public void DoQuitScene()
    {
        NetWorkcCon net = SingleLeon<NetWorkcCon>.Instance;
        if (GameDefine.SceneType == EnumSceneType.GopherScene)
        {
            // The exit-site request is sent from the exit-game request's callback, so the two go
            // out in that order. The early return skips logout and ReturnToLogin.
            net.SendExitGameReq(() => net.SendExitSiteReq(GameDefine.SiteId));
            return;
        }
        // The logout request is issued before ReturnToLogin closes the connection.
        net.SendLogoutReq();
        ReturnToLogin();
    }

    // 断开连接，关闭所有界面，打开登录界面
    public void ReturnToLogin()
    {
        NetWorkcCon net = SingleLeon<NetWorkcCon>.Instance;
        // Every coroutine running on the NetWorkcCon component is stopped before the connection is
        // closed. Clearing Player afterwards makes ClientPBResponser ignore later player notices.
        net.StopAllCoroutines();
        net.netComponent.close();
        Player = null;
        GameDefine.IsInFishingGame = false;
        SingInstance<PanelManager>.Instance.CloseAll();
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LoginGameUI);
    }

    // 震屏：等级越高越强越久
    public void ShakeCamera(int level)
    {
        Transform cam = MainCamera.transform;
        // When a shake is already running, cameraOrigin is left as captured by the first shake, so
        // overlapping shakes do not move the resting point to a shaken position.
        if (shaking != null)
        {
            StopCoroutine(shaking);
        }
        else
        {
            cameraOrigin = cam.localPosition;
        }
        // Duration and strength scale linearly with level: level 2 gives 0.4 seconds with offsets
        // up to 10 units. At level 0 the duration is 0, so the loop never runs and the camera is
        // reset at once.
        shaking = StartCoroutine(shake(cam, 0.2f * level, 5f * level));
    }

    private IEnumerator shake(Transform cam, float duration, float strength)
    {
        // Time accumulates frame by frame through Time.deltaTime, and each frame picks a new
        // random x/y offset around cameraOrigin while leaving z untouched.
        for (float t = 0; t < duration; t += Time.deltaTime)
        {
            cam.localPosition = cameraOrigin + new Vector3(Random.Range(-strength, strength), Random.Range(-strength, strength), 0);
            yield return null;
        }
        cam.localPosition = cameraOrigin;
        // Clearing shaking lets the next ShakeCamera capture a fresh origin.
        shaking = null;
    }
}
