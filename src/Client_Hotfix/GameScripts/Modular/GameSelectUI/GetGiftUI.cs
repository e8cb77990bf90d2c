/*
 * Shows the player's first-package reward items and lets the player claim them, either directly or
 * by watching a rewarded ad. Each item in FirtAwardGoods is spawned from the "Goodsitem" prefab
 * inside rectGoods. FetchedFirstPackage, read when each button is clicked, decides whether a claim
 * request is sent or an already-claimed hint is shown. The button look is set once in OnStart from
 * the same flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/*
    ************功 能:
                    1.新人礼包领取
******************
*/
public class GetGiftUI : BaseNormalUI
{
    RectTransform rectGoods;
    GameDefineModule module;
    GameObject prefab;
    Button btnGoon;
    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GetGiftUI;
    }
    RectTransform RectGoods
    {
        get
        {
            if (ReferenceEquals(rectGoods, null))
                rectGoods = GameObjTool.GetTheChildComponent<RectTransform>(gameObject, "rectGoods");
            return rectGoods;
        }
    }
    GameDefineModule Module
    {
        get
        {
            if (module == null)
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            return module;
        }
    }
    protected override void OnRelease()
    {
    }

    protected override void OnStart()
    {
        // The prefab must be loaded before showItem runs below, since each item is instantiated
        // from it.
        prefab = SingInstance<ResourceManager>.Instance.LoadPrefab("UISpawnitem/Goodsitem");
        btnGoon = transform.Find("Content_SailGiftUI/btnGoon").GetComponent<Button>();
        btnGoon.onClick.AddListener(() =>
        {
            // The flag is read at click time; 0 means not yet claimed, so the request is sent with
            // 0 and the panel closes.
            if (SingleBratador<GameMainController>.Instance.Player.FetchedFirstPackage == 0)
            {
                Module.SendFirstPackageFetchReq(0);
                ClosePanel();
            }
            else
                SingleBratador<GameMainController>.Instance.CreateHintMsg("今日登录奖励已领取");
        });
        showItem(SingleBratador<GameMainController>.Instance.Player.FirtAwardGoods);
        var btnGet = GameObjTool.FindTheChild(gameObject, "btnRelease").GetComponent<Button>();
        btnGet.onClick.AddListener(() =>
        {
            if (SingleBratador<GameMainController>.Instance.Player.FetchedFirstPackage == 0)
            {
                // On this path the request is sent with 1, and only from the ad callback; the
                // panel stays open, unlike the other button.
                ByteDanceAd.ShowRwdAd(AdType.Sail, (a) =>
                {
                    Module.SendFirstPackageFetchReq(1);
                }, 0);
            }
            else
            {
                SingleBratador<GameMainController>.Instance.CreateHintMsg("今日登录奖励已领取");
                SingInstance<PanelManager>.Instance.ClosePanel(UIKeyManager.GetGiftUI);
            }
        });
        // The look is set only here, from the flag's value when the panel opens.
        if (SingleBratador<GameMainController>.Instance.Player.FetchedFirstPackage != 0)
        {
            btnGet.GetComponent<Image>().color = Color.black;
            // The button stays enabled in both branches, so clicking it after claiming shows the
            // hint and closes the panel.
            btnGet.GetComponent<Button>().enabled = true;
            btnGet.transform.Find("Text").GetComponent<Text>().text = "已领取";
            btnGoon.gameObject.SetActive(false);
        }
        else
        {
            btnGet.GetComponent<Image>().color = Color.white;
            btnGet.GetComponent<Button>().enabled = true;
            btnGet.transform.Find("Text").GetComponent<Text>().text = "双倍奖励";
            btnGoon.gameObject.SetActive(true);
        }

    }

    void showItem(List<ItemInfo> list)
    {
        foreach (var item in list)
        {
            // One prefab instance per item; an empty list adds nothing.
            var go = Instantiate(prefab).transform;
            go.SetParent(RectGoods, false);
            go.localScale = Vector3.one * 1.5f;
            // GetOrAddComponent uses an InfoDataItem already on the prefab, or adds one, before
            // passing it the item.
            go.GetOrAddComponent<InfoDataItem>().SetItemView(item);
        }
    }
}
