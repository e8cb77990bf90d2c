/*
 * Transition panel. SetUI reads its arguments and restarts one coroutine. That coroutine closes
 * the other panels, optionally loads a scene, waits a frame, opens the target and closes the
 * transition panel itself.
 */
using System;
using System.Collections;
using UnityEngine.SceneManagement;

// 加载界面：OpenPanel(LoadingGameUI, 是否切场景, 目标界面[, 场景])。
// 关闭其它界面，需要时加载场景，然后打开目标界面并关闭自己
public class LoadingGameUI : BaseNormalUI
{
    protected override int UIOrder
    {
        // Above the default order of 10, so panels of that order opened while it is up sort
        // beneath it.
        get { return 25; }
    }

    public override bool EscapeClose
    {
        get { return false; }
    }

    protected override void SetUI(params object[] uiParams)
    {
        base.SetUI(uiParams);
        // The first argument counts only if it really is a bool; the second and third are unboxing
        // casts, so when present they must be a UIKeyManager and an EnumSceneType.
        bool loadScene = uiParams.Length > 0 && uiParams[0] is bool && (bool)uiParams[0];
        UIKeyManager target = uiParams.Length > 1 ? (UIKeyManager)uiParams[1] : UIKeyManager.None;
        EnumSceneType scene = uiParams.Length > 2 ? (EnumSceneType)uiParams[2] : EnumSceneType.MainScene;
        StopAllCoroutines();
        StartCoroutine(load(loadScene, target, scene));
    }

    private IEnumerator load(bool loadScene, UIKeyManager target, EnumSceneType scene)
    {
        PanelManager panels = SingInstance<PanelManager>.Instance;
        foreach (UIKeyManager key in Enum.GetValues(typeof(UIKeyManager)))
        {
            if (key != UIKeyManager.LoadingGameUI)
            {
                panels.ClosePanel(key);
            }
        }
        if (loadScene)
        {
            // 场景在这一帧末尾切换
            SceneManager.LoadScene(scene.ToString());
            GameDefine.SceneType = scene;
        }
        yield return null;
        if (target != UIKeyManager.None)
        {
            panels.OpenPanel(target);
        }
        ClosePanel();
    }
}
