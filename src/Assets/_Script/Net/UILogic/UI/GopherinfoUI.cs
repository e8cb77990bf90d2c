/*
 * Shows a panel of gopher multiplier values. On start it finds eleven board text fields under the
 * content node and fills each from the helper's data map by entry Id. It then wires the background
 * close button to shut the panel through the panel manager. Properties find named child components
 * on first access and cache them; the message module is fetched once from the module manager the
 * same way.
 */
using UnityEngine;
using UnityEngine.UI;


public class GopherinfoUI : BaseNormalUI
{
    private MsgTypCommounModule module;
    private Text txtTitle;
    private Text txtContent;
    private Text txtCountdown;
    private Button btnOK;
    private Button btnRelease;
    private Button btnOnlyOK;
    private bool isConfirm;
    /// <summary>
    /// Fixed at 11 slots, and OnStart fills slot i from the content node's i-th child, so content
    /// needs at least 11 children, each with a board/times/Text path.
    /// </summary>
    private Text[] txt = new Text[11];
    private GameObject BgLayer;
    private GameObject close;
    private GameObject content;
    private GameObject item;
    private GameObject timebtn;
    private GameObject goldbtn;
    private GameObject showModel;
    private GameObject grid;
    private Text modelText;
    private Text beilvtext;
    private Text counttext;
    private Text modelCounttxt;
    private Button btnok;
    private Slider beilv;
    private Slider countSlider;
    private Slider modelSlider;
    private GopherCommonUI _fishcommonui;
    private GameObject countPanel;
    private GameObject modelPanel;


    protected override EnumAnimationType AnimType
    {
        get { return EnumAnimationType.None; }
    }

    protected override int UIOrder
    {
        get
        {
            return 25;
        }
    }

    public MsgTypCommounModule Module
    {
        get
        {
            // Resolved on first use and then reused, so later reads skip the manager lookup.
            if (module == null)
            {
                module = SingInstance<MsgModlManager>.Instance.Get<MsgTypCommounModule>();
            }
            return module;
        }
    }

    private Text TxtTitle
    {
        get
        {
            // ReferenceEquals bypasses Unity's overloaded null check, so a destroyed Text stays
            // cached here. The other properties use ==, which treats destroyed objects as null and
            // looks them up again.
            if (object.ReferenceEquals(txtTitle, null))
            {
                txtTitle = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtTitle");
            }
            return txtTitle;
        }
    }

    public Text TxtContent
    {
        get
        {
            if (null == txtContent)
            {
                txtContent = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtContent");
            }
            return txtContent;
        }
    }

    public Text TxtCountdown
    {
        get
        {
            if (null == txtCountdown)
            {
                txtCountdown = GameObjTool.GetTheChildComponent<Text>(gameObject, "txtCountdown");
            }
            return txtCountdown;
        }
    }

    public Button BtnOK
    {
        get
        {
            if (null == btnOK)
            {
                btnOK = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOK");
            }
            return btnOK;
        }
    }

    public Button BtnRelease
    {
        get
        {
            if (null == btnRelease)
            {
                btnRelease = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnRelease");
            }
            return btnRelease;
        }
    }

    public Button BtnOnlyOK
    {
        get
        {
            if (null == btnOnlyOK)
            {
                btnOnlyOK = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnOnlyOK");
            }
            return btnOnlyOK;
        }
    }



    public override UIKeyManager GetUIType()
    {
        return UIKeyManager.GopherinfoUI;
    }

    protected override void OnStart()
    {

        BgLayer =transform.Find("BgLayer").gameObject;
        content = transform.Find("GopherLayer/content").gameObject;
        var data = TGopherHelper.DataMap.Values;
        for (int i = 0; i < txt.Length; i++)
        {
            // Throws if a child lacks this path, because Find returns null before GetComponent is
            // called.
            txt[i] = content.transform.GetChild(i).Find("board/times/Text").GetComponent<Text>();

        }
        foreach (var item in data)
        {
            // Ids are 1-based: Id 1 writes txt[0] and Id 11 writes txt[10], while an Id outside
            // 1..11 throws. A Multiple of 3 shows as 3 with the suffix appended. Slots with no
            // matching entry keep their prefab text.
            txt[item.Id - 1].text = item.Multiple.ToString()+"倍";

        }

        close = BgLayer.transform.Find("close").gameObject;

        EventListener.Get(close).SetEventHandle(TouchTypeController.OnClick, onBtnOK);
    }

    protected override void OnRelease()
    {
    }

    private void onBtnOK(GameObject gameObject, object eventData, params object[] args)
    {

        // Closes by the same key that GetUIType reports, so the panel manager targets this panel.
        SingInstance<PanelManager>.Instance.ClosePanel(UIKeyManager.GopherinfoUI);
    }

    protected override void SetUI(object[] uiParams)
    {
        // Parameters go only to the base class; this panel reads none of them.
        base.SetUI(uiParams);
    }
}
