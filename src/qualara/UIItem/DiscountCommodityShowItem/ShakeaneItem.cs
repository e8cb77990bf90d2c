/*
 * Builds and updates a lucky-number panel from the module's ShakeNumberInfo. InitView fills seven
 * number texts. When the action flag is not 1, it puts a scrolling digit list in the slot at
 * NumberLength, then refOther syncs the box items and the claim button label. RefreshView takes a
 * message name. The act acknowledgement scrolls the list to the newest number and refreshes the
 * rest when the tween ends; any other message refreshes at once. The buttons only send requests
 * through the module, and the view changes when RefreshView is called afterwards. InitView must
 * run first, since it sets mInfo, which RefreshView and the handlers read.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShakeaneItem : MonoBehaviour
{
    GameDefineModule module;
    GameDefineModule Module
    {
        get
        {
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>();
            }
            return module;
        }
    }

    GameObject goTipsPanel;
    GameObject GoTipsPanel
    {
        get
        {
            if (object.ReferenceEquals(goTipsPanel, null))
            {
                goTipsPanel = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Explain").gameObject;
            }
            return goTipsPanel;
        }
    }

    Button btnTips;
    Button BtnTips
    {
        get
        {
            if (object.ReferenceEquals(btnTips, null))
            {
                btnTips = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnHelp");
            }
            return btnTips;
        }
    }
    Button btnTipsClose;
    Button BtnTipsClose
    {
        get
        {
            if (object.ReferenceEquals(btnTipsClose, null))
            {
                btnTipsClose = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnTipsClose");
            }
            return btnTipsClose;
        }
    }
    Button btnGet;
    Button BtnGet
    {
        get
        {
            if (object.ReferenceEquals(btnGet, null))
            {
                btnGet = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnGet");
            }
            return btnGet;
        }
    }

    Text txtGet;
    Text TxtGet
    {
        get
        {
            if (object.ReferenceEquals(txtGet, null))
            {
                txtGet = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtGet");
            }
            return txtGet;
        }
    }

    ShakeNumberBoxItem[] btnBoxes;
    ShakeNumberBoxItem[] BtnBoxes
    {
        get
        {
            // Adds one box item per child of "Box" if it is missing. A child's order is the index
            // passed to setItemView and back to onBoxClick.
            if (object.ReferenceEquals(btnBoxes, null))
            {
                var boxParent = GameObjTool.GetTheChildComponent<Transform>(gameObject, "Box");
                int cnt = boxParent.childCount;
                btnBoxes = new ShakeNumberBoxItem[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    btnBoxes[i] = MethodManager.GetOrAddComponent<ShakeNumberBoxItem>(boxParent.GetChild(i));
                }
            }
            return btnBoxes;
        }
    }

    Text[] txtNumberArray;
    Text[] TxtNumberArray
    {
        get
        {
            if (object.ReferenceEquals(txtNumberArray, null))
            {
                // There are exactly seven texts, txtNumber_0 to txtNumber_6. A NumberList longer
                // than 7 would index past this array in InitView.
                txtNumberArray = new Text[7];
                for (int i = 0; i < 7; i++)
                {
                    txtNumberArray[i] = GameObjTool.GetTheChildComponent<Text>(gameObject, string.Format(string.Format("txtNumber_{0}", i)));
                }
            }
            return txtNumberArray;
        }
    }

    private void Start()
    {        
        EventListener.Get(BtnTips).SetEventHandle(TouchTypeController.OnClick, onBtnTips);
        EventListener.Get(BtnTipsClose).SetEventHandle(TouchTypeController.OnClick, onBtnTipsClose);
        EventListener.Get(BtnGet).SetEventHandle(TouchTypeController.OnClick, onBtnGet);
    }

    private void OnEnable()
    {
        // The tips panel starts hidden each time the item is enabled.
        GoTipsPanel.SetActive(false);
    }

    ShakeNumberInfo mInfo;
    GameObject shakeNumRunPrefab;
    ScoreList dynamicScript;
    RectTransform scriptRectTransform;
    Sequence quence;
    public void InitView()
    {
        // The curve passes 1.03 at time 0.92 and ends at 1, so the scroll overshoots its target by
        // about 3% of the distance before settling.
        Keyframe[] keyframes = new Keyframe[3];
        keyframes[0] = new Keyframe(0, 0, 0, 0, 0.33f, 0.33f);
        keyframes[1] = new Keyframe(0.92f, 1.03f, 0, 0, 0.33f, 0.33f);
        keyframes[2] = new Keyframe(1, 1, -0.4f, -0.4f, 0.33f, 0.33f);
        moveCurve = new AnimationCurve(keyframes);

        mInfo = Module.GetShakeNumberInfo();
        refOther();
        for (int i = 0; i < mInfo.NumberList.Count; i++)
        {
            // Only slot NumberLength gets the scroller, and only while ActFlag is not 1. For
            // example, NumberLength 3 puts it in slot 3, while every other slot shows its
            // NumberList value as text.
            if (mInfo.ActFlag != 1 && mInfo.NumberLength == i)
            {
                shakeNumRunPrefab = SingInstance<ResourceManager>.Instance.LoadPrefab(string.Format(string.Format("{0}shakeNumRun", "UISpawnitem/")));
                Transform trans = GameObject.Instantiate(shakeNumRunPrefab).transform;
                // The slot's text is cleared so only the scroller shows there.
                TxtNumberArray[i].text = string.Empty;
                trans.SetParent(TxtNumberArray[i].transform, false);
                dynamicScript = GameObjTool.GetTheChildComponent<ScoreList>(trans.gameObject, "rectList");
                dynamicScript.InitList(null, null);
                // Builds 31 entries from j % 10: 0–9 three times, then a final 0, so entry k holds
                // digit k for k below 10.
                int cnt = 10 + 1 + 10 + 10;
                List<int> list = new List<int>();
                for (int j = 0; j < cnt; j++)
                {
                    list.Add(j % 10);
                }
                dynamicScript.SetDataProvider(list);
                scriptRectTransform = dynamicScript.transform as RectTransform;
                Vector2 vec = scriptRectTransform.anchoredPosition;
                // Sets y to (31 − 1) × block height, which is 30 blocks. playAnimation later
                // tweens y from here down to the target digit's offset.
                Vector2 anchoredPosition = new Vector2(vec.x, (list.Count - 1) * dynamicScript.GetBlockSizeY());
                scriptRectTransform.anchoredPosition = anchoredPosition;
            }
            else
            {
                TxtNumberArray[i].text = mInfo.NumberList[i].ToString();
            }
        }
    }

    public void RefreshView(object content)
    {
        string type = content.ToString();
        if (type == "CLPFDfdL_ShakeNumberActAck")
        {
            // Reads the newest digit at NumberLength − 1 from the same mInfo that InitView
            // fetched. This needs NumberLength of at least 1 and a scroller created in InitView,
            // because playAnimation uses dynamicScript.
            int moveToNumber = mInfo.NumberList[mInfo.NumberLength - 1];
            playAnimation(moveToNumber);
        }
        else if (type == "CLPFDfdL_ShakeNumberFetchRewardAck")
        {
            // The reward acknowledgement and any other message refresh the boxes and label the
            // same way.
            refOther();
        }
        else
        {
            refOther();
        }
    }

    void refOther()
    {
        // Each state entry drives the box at the same index, so more states than box children
        // would index past BtnBoxes.
        var boxStates = mInfo.BoxStateList;
        for (int i = 0; i < boxStates.Count; i++)
        {
            BtnBoxes[i].setItemView(i, boxStates[i], onBoxClick);
        }
        // FetchedFlag sets the label: 0 offers to claim the bonus, 1 shows it as claimed, 2 offers
        // to get today's lucky number. Other values leave the text unchanged.
        switch (mInfo.FetchedFlag)
        {
            case 0:
                TxtGet.text = "领取奖金";
                break;
            case 1:
                TxtGet.text = "已领取";
                break;
            case 2:
                TxtGet.text = "获取今日幸运数字";
                break;
            default:
                break;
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
        // 0 requests the reward, 1 does nothing, and 2 requests the act unless ActFlag is already
        // 1.
        switch (mInfo.FetchedFlag)
        {
            case 0:
                Module.SendShakeNumberFetchRewardReq();
                break;
            case 1:
                break;
            case 2:
                if (mInfo.ActFlag == 1)
                {
                    return;
                }
                Module.SendShakeNumberActReq();
                break;
            default:
                break;
        }
    }

    void onBoxClick(int index)
    {
        // Forwards the box's child index. ShakeNumberBoxItem only calls this while that box's
        // state is 0.
        Module.SendShakeNumberFetchBoxRewardReq(index);
    }

    AnimationCurve moveCurve;
    void playAnimation(int moveToIdx)
    {
        // A new sequence is built on each call. It is created paused with auto-kill off, then
        // started at once by PlayForward below.
        quence = DOTween.Sequence();
        quence.Pause();
        quence.SetAutoKill(false);

        // The target y is digit × block height. For example, digit 7 with a 50-unit block gives
        // 350, tweened from 1500 (30 × 50) over 2 seconds along moveCurve.
        float moveToSubY = moveToIdx * dynamicScript.GetBlockSizeY();
        quence.Append(DOTween.To(
            () => scriptRectTransform.anchoredPosition,
            v => scriptRectTransform.anchoredPosition = v,
            new Vector2(scriptRectTransform.anchoredPosition.x, moveToSubY), 2).SetEase(moveCurve));

        // Boxes and label refresh only after the scroll finishes, so they update as the digit
        // lands.
        quence.OnComplete(delegate ()
        {
            refOther();
        });

        quence.PlayForward();
    }
}
