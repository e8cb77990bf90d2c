/*
 * Keeps the top bar of player data in sync: head icon, nickname, level with experience bar, VIP
 * level, gold, diamonds and the count of one particular item. Start wires the head and the two add
 * buttons, subscribes to MsgCenter player-change messages and fills every field once from
 * GameMainController's Player. After that, each message handler updates only its own field.
 * OnDestroy removes the same six listeners, so the two lists must be kept in step when a
 * subscription is added.
 */
using System.Linq;
using Newtonsoft.Json.Serialization;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 头顶玩家数据展示组件
/// </summary>
public class PlayerDataItem : MonoBehaviour
{

    private Text txtTicketNum;
    public Text TxtTicketNum
    {
        get
        {
            if (null == txtTicketNum)
            {
                txtTicketNum = GameObjTool.GetTheChildComponent<Text>(gameObject, "TicketShowText");
            }
            return txtTicketNum;
        }
    }

    Text txtGoldNum;
    Text TxtGoldNum
    {
        get
        {
            if (null == txtGoldNum)
            {
                txtGoldNum = GameObjTool.GetTheChildComponent<Text>(gameObject, "CoinShowText");
            }
            return txtGoldNum;
        }
    }

    Text txtDiamondNum;
    Text TxtDiamondNum
    {
        get
        {
            if (null == txtDiamondNum)
            {
                txtDiamondNum = GameObjTool.GetTheChildComponent<Text>(gameObject, "DiamondShowText");
            }
            return txtDiamondNum;
        }
    }

    Text txtLevel;
    Text TxtLevel
    {
        get
        {
            if (null == txtLevel)
            {
                txtLevel = GameObjTool.GetTheChildComponent<Text>(gameObject, "Level");
            }
            return txtLevel;
        }
    }
    Text txtName;

    Text TxtName
    {
        get
        {
            if (null == txtName)
            {
                txtName = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtName");
            }
            return txtName;
        }
    }

    Image imgLevel;
    Image ImgLevel
    {
        get
        {
            if (null == imgLevel)
            {
                imgLevel = GameObjTool.GetTheChildComponent<Image>(gameObject, "LevelFill");
            }
            return imgLevel;
        }
    }

    private Image imgHead;
    Image ImgHead
    {
        get
        {
            if (null == imgHead)
            {
                imgHead = GameObjTool.GetTheChildComponent<Image>(gameObject, "HeadIcon");
            }
            return imgHead;
        }
    }

    private Button btnHead;
    Button BtnHead
    {
        get
        {
            if (null == btnHead)
            {
                btnHead = GameObjTool.GetTheChildComponent<Button>(gameObject, "Head");
            }
            return btnHead;
        }
    }

    private Button btnGoldAdd;
    Button BtnGoldAdd
    {
        get
        {
            if (null == btnGoldAdd)
            {
                btnGoldAdd = GameObjTool.GetTheChildComponent<Button>(gameObject, "CoinShowButton");
            }
            return btnGoldAdd;
        }
    }

    private Button btnDiamondAdd;
    Button BtnDiamondAdd
    {
        get
        {
            if (null == btnDiamondAdd)
            {
                btnDiamondAdd = GameObjTool.GetTheChildComponent<Button>(gameObject, "DiamondShowButton");
            }
            return btnDiamondAdd;
        }
    }

    private Text txtVip;

    Text TxtVip
    {
        get
        {
            if (null == txtVip)
            {
                txtVip = GameObjTool.GetTheChildComponent<Transform>(gameObject, "HeadVipShow").GetChild(0).GetComponent<Text>();
            }
            return txtVip;
        }
    }

    void Start()
    {
        // The trailing argument (2 for diamonds, 1 for gold) is what onBtnOpenRechargeUI reads as
        // args[0] and passes to the recharge panel.
        EventListener.Get(BtnDiamondAdd).SetEventHandle(TouchTypeController.OnClick, onBtnOpenRechargeUI, null, 2);
        EventListener.Get(BtnGoldAdd).SetEventHandle(TouchTypeController.OnClick, onBtnOpenRechargeUI, null, 1);
        EventListener.Get(BtnHead).SetEventHandle(TouchTypeController.OnClick, onBtnHead);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_HEADID", onPlayerHeadId);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_NICKNAME", playerNickName);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_VIPLEVEL", onVipLevelChange);
        SingInstance<MsgCenter>.Instance.AddListener("CLIENT_PLAYER_ITEM_CHANGED", onItemChange);
        setPlayerInfo();

    }

    void setPlayerInfo()
    {
        var player = SingleLeon<GameMainController>.Instance.Player;
        // The head ID is zero-padded to two digits, so a Head of 7 loads
        // "UI/HeadIcon/headIcon_07", and the sprite is taken from the Image on that prefab. The
        // outer Format receives a string with no placeholders and returns it unchanged.
        ImgHead.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/HeadIcon/" + string.Format(string.Format("headIcon_{0:d2}", player.Head))).GetComponent<Image>().sprite;
        TxtDiamondNum.text = player.Diamond.ToString();
        TxtGoldNum.text = player.Currency.ToString();
        TxtName.text = player.NickName;
        var curLevel = player.Level;
        TxtLevel.text = string.Format("Lv.{0}", player.Level);
        var cLevelConfigList = TPlayerconfigHelper.DataMap.Values.ToList();
        // Progress is measured against the config whose Id is one above the current level. At or
        // past the last entry of DataMap's value list, that last entry is used instead.
        TPlayerLevelConfig curLevelConfig = cLevelConfigList.Last();
        if (curLevel < curLevelConfig.Id)
        {
            curLevelConfig = cLevelConfigList.Find(a => { return a.Id == curLevel + 1; });
        }
        // Experience is clamped to the requirement so the bar never overfills: with NeedExp 200, a
        // LevelExp of 150 fills 0.75 and a LevelExp of 250 fills 1.
        var curNum = Mathf.Min(player.LevelExp, curLevelConfig.NeedExp);
        ImgLevel.fillAmount = (curNum * 1f) / curLevelConfig.NeedExp;
        TxtVip.text = player.VIPLevel.ToString();

        // Item (0, 6) is shown in the ticket text, and a player without it shows "0"; onItemChange
        // repeats the same lookup.
        var item = player.GetItem(0, 6);
        TxtTicketNum.text = null == item ? "0" : item.ItemCount.ToString();
    }

    void onBtnHead(GameObject listener, object eventData, params object[] args)
    {
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.PlayerlInfoUI);
    }

    /// <summary>
    /// Currency and diamond messages carry the new total in "NewValue", which is shown directly
    /// without re-reading Player.
    /// </summary>
    void onPlayerDiamondChanged(Msg msg)
    {
        TxtDiamondNum.text = msg["NewValue"].ToString();
    }
    void onPlayerCurrencyChanged(Msg msg)
    {
        TxtGoldNum.text = msg["NewValue"].ToString();
    }
    void onPlayerHeadId(Msg msg)
    {
        // Uses the same path as setPlayerInfo, formatted from the message's "NewValue"; the {0:d2}
        // format needs that value to be an integer type.
        ImgHead.sprite = SingInstance<ResourceManager>.Instance.LoadPrefab("UI/HeadIcon/" +
                                                                      string.Format(string.Format("headIcon_{0:d2}",
                                                                          msg["NewValue"]
                                                                          ))).GetComponent<Image>().sprite;
    }
    void playerNickName(Msg msg)
    {
        TxtName.text = msg["NewValue"].ToString();
    }
    void onVipLevelChange(Msg msg)
    {
        // "VIPLevelChange" must read "True" or "False" for bool.Parse. When it is false, the shown
        // VIP level stays as it is.
        var IsLevelup = bool.Parse(msg["VIPLevelChange"].ToString());
        if (IsLevelup)
        {
            TxtVip.text = msg["VIPLevel"].ToString();
        }
    }
    void onItemChange(Msg msg)
    {
        // The message contents are ignored and the count is re-read from Player, so it stays
        // correct whichever item changed.
        var item = SingleLeon<GameMainController>.Instance.Player.GetItem(0, 6);
        TxtTicketNum.text = null == item ? "0" : item.ItemCount.ToString();
    }

    void onBtnOpenRechargeUI(GameObject listener, object eventData, params object[] args)
    {
        // The cast needs args[0] to be a boxed int, as registered in Start.
        int type = (int)args[0];
        SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoldUI, type);
    }
    void OnDestroy()
    {
        // Removal must mirror the subscriptions in Start; a missed one leaves MsgCenter calling
        // into a destroyed component.
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_CURRENCY_CHANGED", onPlayerCurrencyChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_DIAMOND_CHANGED", onPlayerDiamondChanged);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_HEADID", onPlayerHeadId);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_NICKNAME", playerNickName);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_VIPLEVEL", onVipLevelChange);
        SingInstance<MsgCenter>.Instance.RemoveListener("CLIENT_PLAYER_ITEM_CHANGED", onItemChange);
    }
}
