/*
 * Lists every gun config as a horizontal row of HammerItem prefabs, and each item is locked unless
 * the player owns that gun. Clicking an item either sends a gun switch request or opens GetGoldUI
 * and closes this panel. The arrow buttons tween the scroll content two item slots at a time,
 * clamped to the list ends. On ROOM_PLAYER_GUN_CHANGED the panel closes if the change is for the
 * local player's seat, and GopherCommonUI refreshes its gun display.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ChangeHammerUI : BaseNormalUI
{
    GameDefineModule module;
    ScrollRect gunScroll;
    Button btnLeft;
    Button btnRight;

    List<ChangeHammerCtrl> gunItemList = new List<ChangeHammerCtrl>();


    #region Property
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.ChangeHammerUI;
    }
    protected override int UIOrder
    {
        get
        {
            return 25;
        }
    }
    private GameDefineModule Module
    {
        get
        {
            if (ReferenceEquals(module, null))
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }
    private ScrollRect GunScroll
    {
        get
        {
            if (ReferenceEquals(gunScroll, null))
            {
                gunScroll = Find("bg/imgMid/Scroll View").GetComponent<ScrollRect>();
            }
            return gunScroll;
        }
    }
    private Button BtnLeft
    {
        get
        {
            if (ReferenceEquals(btnLeft, null))
            {
                btnLeft = Find("bg/btnLeft").GetComponent<Button>();
            }
            return btnLeft;
        }
    }
    private Button BtnRight
    {
        get
        {
            if (ReferenceEquals(btnRight, null))
            {
                btnRight = Find("bg/btnRight").GetComponent<Button>();
            }
            return btnRight;
        }
    }
    #endregion

    #region Unity Function
    /// <summary>
    /// Creates one item for each entry in TGopherGunHelper.DataMap, in the map's enumeration order.
    /// gunItemList keeps that order, and getNextContentPosition reads the item width from its first
    /// entry.
    /// </summary>
    protected override void OnAwake()
    {
        GameObject item = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/HammerItem");

        foreach (TGopherGunConfig _weapon in TGopherGunHelper.DataMap.Values)
        {
            Transform trans = GameObject.Instantiate(item).transform;
            trans.SetParent(GunScroll.content);
            // SetParent keeps world scale by default, so the local scale is reset to one to keep
            // items at prefab size inside the content.
            trans.localScale = Vector3.one;

            ChangeHammerCtrl ctrl = trans.GetComponent<ChangeHammerCtrl>();
            bool isLock = true;
            if (SingleLeon<GameMainController>.Instance.Player.CheckItemsHasGun(_weapon.Id))
            {
                isLock = false;
            }
            ctrl.SetItemView(_weapon.Id, onGunItemClick, isLock);
            gunItemList.Add(ctrl);
        }
    }

    protected override void OnStart()
    {
        // The extra argument is the scroll direction, read back as args[0] in onBtnArrow. Left
        // passes 1 and moves toward earlier items, and right passes -1 and moves toward later
        // items.
        EventListener.Get(BtnLeft).SetEventHandle(TouchTypeController.OnClick, onBtnArrow, null, 1);
        EventListener.Get(BtnRight).SetEventHandle(TouchTypeController.OnClick, onBtnArrow, null, -1);

        SingInstance<MsgCenter>.Instance.AddListener("ROOM_PLAYER_GUN_CHANGED", onPlayerGunChanged);
    }

    protected override void OnRelease()
    {
        SingInstance<MsgCenter>.Instance.RemoveListener("ROOM_PLAYER_GUN_CHANGED", onPlayerGunChanged);
    }
    #endregion

    #region Callback
    /// <summary>
    /// args[0] is used as the gun id. When args[1] is 0 a switch request is sent; any other value
    /// opens GetGoldUI and closes this panel.
    /// </summary>
    void onGunItemClick(int[] args)
    {
        if (args[1] == 0)
        {
            SingleLeon<NetWorkcCon>.Instance.SendGunSwitchReq(args[0]);
        }
        else
        {
            TGopherGunConfig lastGun = TGopherGunHelper.DataMap.Values.Where(a => a.Id == args[0]).ToList().Last();
            SingInstance<PanelManager>.Instance.OpenPanel(UIKeyManager.GetGoldUI);
            SingInstance<PanelManager>.Instance.ClosePanel(GetUIType());
        }
    }
  

    void onBtnArrow(GameObject listener, object eventData, params object[] args)
    {
        // Tweens the content x to the computed slot position over 0.5 seconds.
        GunScroll.content.transform.DOLocalMoveX(getNextContentPosition((int)args[0]), 0.5f);
    }
    #endregion

    #region Function
    /// <summary>
    /// Example: with padding 10, width 100, spacing 20, 10 items and content at x = -240, index is
    /// (240 - 10) / 100 = 2.3. Right (-1) rounds this up to 3 and moves to slot 5, returning -5 *
    /// 120 = -600. Left (1) rounds down to 2 and moves to slot 0, returning 0. The slot is clamped
    /// to the range 0 to itemCount - 3, with the upper clamp applied last. With fewer than three
    /// items the slot goes negative and the returned x is positive. An empty list throws on
    /// gunItemList[0].
    /// </summary>
    private float getNextContentPosition(int direction)
    {
        float contentPosition = GunScroll.content.transform.localPosition.x;

        HorizontalLayoutGroup layout = GunScroll.content.GetComponent<HorizontalLayoutGroup>();
        int paddingLeft = layout.padding.left;
        float space = layout.spacing;
        float itemWidth = (gunItemList[0].transform as RectTransform).rect.width;
        int itemCount = gunItemList.Count;

        float index = (Mathf.Abs(contentPosition) - paddingLeft) / itemWidth;
        int floor = direction > 0 ? Mathf.FloorToInt(index) : Mathf.CeilToInt(index);
        floor = floor - direction * 2;
        floor = floor < 0 ? 0 : floor;
        floor = floor > itemCount - 3 ? itemCount - 3 : floor;
        return -floor * (itemWidth + space);
    }

    /// <summary>
    /// Only a change for the local player's seat closes the panel, but GopherCommonUI refreshes its
    /// gun for a change at any seat.
    /// </summary>
    void onPlayerGunChanged(Msg msg)
    {
        RoomPlayModule roomModule = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>();
        if (roomModule.Playerself.ServerSeat == (int)msg["ServerSeat"])
        {
            SingInstance<PanelManager>.Instance.ClosePanel(GetUIType());
        }

        GopherCommonUI commonUI = SingInstance<PanelManager>.Instance.GetUIObject(UIKeyManager.GopherCommonUI).GetComponent<GopherCommonUI>();
        commonUI.RefreshGun();
    }
    #endregion
}
