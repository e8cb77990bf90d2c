/*
 * Shows whether relief gold can be claimed and offers a help panel. refView chooses between a Get
 * button and a hint text, based on the remaining daily count from GameDefineModule and the
 * player's gold compared with ReliefGoldConditionLimit in game config row 1. It runs on InitView
 * and on each CLIENT_RELIEF_REFRESH message. Clicking Get repeats the same checks before sending
 * the fetch request through the module.
 */
using UnityEngine;
using UnityEngine.UI;

public class RdsfifItem : MonoBehaviour
{

    private GameDefineModule module;
    private GameDefineModule Module
    {
        get
        {
            if (null == module)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }

    private GameObject goTipsPanel;
    private GameObject GoTipsPanel
    {
        get
        {
            if (null == goTipsPanel)
            {
                goTipsPanel = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Explain").gameObject;
            }
            return goTipsPanel;
        }
    }

    private Button btnTips;
    private Button BtnTips
    {
        get
        {
            if (null == btnTips)
            {
                btnTips = GameObjTool.GetTheChildComponent<Button>(gameObject, "ButtonHelp");
            }
            return btnTips;
        }
    }

    private Button btnTipsClose;
    private Button BtnTipsClose
    {
        get
        {
            if (null == btnTipsClose)
            {
                btnTipsClose = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnTipsClose");
            }
            return btnTipsClose;
        }
    }

    private Button btnGet;
    private Button BtnGet
    {
        get
        {
            if (null == btnGet)
            {
                btnGet = GameObjTool.GetTheChildComponent<Button>(gameObject, "ButtonGet");
            }
            return btnGet;
        }
    }

    private Text txtHints;
    Text TxtHints
    {
        get
        {
            if (null == txtHints)
            {
                txtHints = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtHints");
            }
            return txtHints;
        }
    }
    void Start()
    {
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_RELIEF_REFRESH", reliefRefresh);
        EventListener.Get(BtnTips).SetEventHandle(TouchTypeController.OnClick, onBtnTips);
        EventListener.Get(BtnTipsClose).SetEventHandle(TouchTypeController.OnClick, onBtnTipsClose);
    }

    void OnEnable()
    {
        // Each enable closes the help panel, so the item reopens in its collapsed state.
        GoTipsPanel.SetActive(false);
    }

    public void InitView()
    {
        refView();
    }
    void reliefRefresh(Msg msg)
    {

        refView();
    }
    void refView()
    {
        int count = Module.GetReliefLeftCount();
        long currency = SingleLeon<GameMainController>.Instance.Player.Currency;
        int num = TGameHelper.GetRow(1).ReliefGoldConditionLimit;
        string tips = string.Empty;
        // The remaining count is checked first, so with no claims left the daily-limit hint wins
        // even if gold is also too high.
        if (count <= 0)
        {
            tips = "今日已领完，请明日再来";
        }
        else if (currency >= num)
        {
            // Claiming requires gold strictly below the limit: with a limit of 1000, 999 gold
            // qualifies and 1000 does not.
            tips = "没有达到领取要求";
        }
        // An empty tip means the player may claim, so the button shows and the hint hides;
        // otherwise it is the reverse.
        bool isCanTips = string.IsNullOrEmpty(tips);
        TxtHints.gameObject.SetActive(!isCanTips);
        BtnGet.gameObject.SetActive(isCanTips);
        if (string.IsNullOrEmpty(tips))
        {
            EventListener.Get(BtnGet).SetEventHandle(TouchTypeController.OnClick, onBtnGet);
            TxtHints.text = tips;
        }
        else
        {
            TxtHints.text = tips;
            // Registers null in place of onBtnGet while claiming is not allowed; a later refresh
            // that allows claiming sets onBtnGet again.
            EventListener.Get(BtnGet).SetEventHandle(TouchTypeController.OnClick, null);
        }
    }

    void onBtnTips(GameObject listener, object eventData, params object[] args)
    {
        GoTipsPanel.SetActive(true);
    }
    void onBtnTipsClose(GameObject listener, object eventData, params object[] args)
    {
        GoTipsPanel.SetActive(false);
    }
    void onBtnGet(GameObject listener, object eventData, params object[] args)
    {
        // The conditions are re-read at click time because gold or the count may have changed
        // since the last refresh. A failed check shows the matching hint message instead of
        // sending the request.
        var count = Module.GetReliefLeftCount();
        if (count <= 0)
        {
            SingleLeon<GameMainController>.Instance.CreateHintMsg("今日已领完，请明日再来");
        }
        else
        {
            long currency = SingleLeon<GameMainController>.Instance.Player.Currency;
            int num = TGameHelper.GetRow(1).ReliefGoldConditionLimit;
            if (currency >= num)
            {
                SingleLeon<GameMainController>.Instance.CreateHintMsg("没有达到领取要求");
            }
            else
            {
                Module.SendReliefGoldFetchReq();
            }
        }


    }
    void OnDestroy()
    {
        // Mirrors the subscription in Start so MsgCenter does not call refView on a destroyed
        // item.
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_RELIEF_REFRESH", reliefRefresh);
    }
}
