/*
 * Drives the startup hot-update screen. When the JSON update acknowledgement arrives, onJsonLoaded
 * registers four callbacks with GameRoot. It then starts the update with the version of the last
 * hot-fix entry for game 1001. onCheckDone starts the download when there are bytes to fetch, and
 * otherwise finishes straight away. onProgress swaps the loading icon for a percentage slider.
 * Errors and completion both lead to the same ending: after one second this panel closes, the
 * listed UIs are preloaded and the login panel opens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class HotFixUI : BaseNormalUI
{
    #region 文本资源管理
        public override UIKeyManager GetUIType()
        {
        return UIKeyManager.HotFixUI;
    }
    protected override EnumAnimationType AnimType
    {
        get { return EnumAnimationType.None; }
    }

    public override bool EscapeClose
    {
        get { return false; }
    }

    protected override int UIOrder
    {
        get { return 30; }
    }

    private Slider sliderUI;
    public Slider SliderUI
    {
        get
        {
            if (ReferenceEquals(sliderUI, null))
            {
                sliderUI= GameObjTool.GetTheChildComponent<Slider>(gameObject, "slider");
            }
            return sliderUI;
        }
    }

    private RectTransform loadingIcon;
    public RectTransform LoadingIcon
    {
        get
        {
            if (ReferenceEquals(loadingIcon, null))
            {
                loadingIcon= GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "LoadlingIcon");
            }

            return loadingIcon;
        }
    }
    #endregion
    private const float bytesToMb = 1048576f;
    private const float bytesToKb = 1024f;
    protected override void OnAwake()
    {
        SingInstance<MsgCenter>.Instance.AddListener(EventCmd.CLIENT_JSON_UPDATE_ACK, onJsonLoaded);
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener(EventCmd.CLIENT_JSON_UPDATE_ACK, onJsonLoaded);
    }

    /// <summary>
    /// The callbacks are registered before HotUpdate is called, so they are in place for every
    /// stage of the update.
    /// </summary>
    private void onJsonLoaded(Msg msg)
    {
        // 添加托管回调方法
        GameRoot.Get().AddHotUpdateListener(onCheckDone, onProgress, onError, onComplete);
        // Takes the last entry with GameId 1001 in the order DataMap.Values yields them. LINQ's
        // Last throws if there is no such entry.
        string version= THotFixHelper.DataMap.Values.Where(t => t.GameId == 1001).ToList().Last().Version;
        //检读热更包版本并下载AB文件
        GameRoot.Get().HotUpdate(version);
    }

    /// <summary>
    /// A size label is built from the byte count; for example, 2,097,152 bytes gives "2M" and 5000
    /// bytes gives "4K" after truncation. A count of zero or less skips downloading and goes
    /// straight to onComplete.
    /// </summary>
    private void onCheckDone(int totalBytes)
    {
        if (totalBytes > 0)
        {
            string size = string.Empty;
            if (totalBytes >= bytesToMb)       
            {
                //兆
                size=GameObjTool.NumberFormat((long)(totalBytes/bytesToMb),0) + "M";
            }
            else if (totalBytes >= bytesToKb)
            {
                //千字节
                size=GameObjTool.NumberFormat((long)(totalBytes / bytesToKb), 0)+"K";
            }
            else
            {
                size=totalBytes.ToString()+"B";
            }
            GameRoot.Get().StartHotUpdateDownload();
        }
        else
        {
            onComplete();
        }
    }

    private void onBtnOK(object args)
    {
        GameRoot.Get().StartHotUpdateDownload();
    }

    private void onBtnCancel(object args)
    {
        Application.Quit();
    }

    /// <summary>
    /// The first progress call hides the spinner and shows the slider. The value is a percentage
    /// from 0 to 100, so 512 of 2048 gives 25.
    /// </summary>
    private void onProgress(ProgressType type, int loaded, int total)
    {
        if (LoadingIcon.gameObject.activeSelf)
        {
            LoadingIcon.gameObject.SetActive(false);
        }
        if (!SliderUI.gameObject.activeSelf)
        {
            SliderUI.gameObject.SetActive(true);
        }
        SliderUI.value = loaded * 100f / total;
    }

    /// <summary>
    /// A failure takes the same path as success, so startup carries on to the login panel.
    /// </summary>
    private void onError(int errorCode, string error)
    {
        onComplete();
    }

    private void onComplete()
    {
       StartCoroutine(complete());
    }

    /// <summary>
    /// The one-second delay runs before the panel closes, the UIs in GameDefine.preloadUIArray are
    /// preloaded and the login panel opens.
    /// </summary>
    private System.Collections.IEnumerator complete()
    {
        yield return new WaitForSeconds(1f);
        ClosePanel();
        SingInstance<PanelManager>.Instance.PreloadUI(GameDefine.preloadUIArray);
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.LoginGameUI);
    }
}
