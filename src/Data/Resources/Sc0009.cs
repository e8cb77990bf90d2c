/*
 * Shows a rules panel: it fills four text children from a list of strings and hides the panel when
 * its close button is clicked. SetViewData has to run before the panel shows content, because it
 * stores the list, registers the click handler and then fills the texts.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class FbhRuleItem : MonoBehaviour
{
    Button btnRuleClose;

    Text[] txtRuleArray;

    System.Collections.Generic.List<string> strRule;

    Button BtnRuleClose
    {
        get
        {
            if (object.ReferenceEquals(btnRuleClose, null))
            {
                btnRuleClose = GameObjTool.GetTheChildComponent<Button>(gameObject, "btnRuleClose");
            }
            return btnRuleClose;
        }
    }

    Text[] TxtRuleArray
    {
        get
        {
            if (object.ReferenceEquals(txtRuleArray, null))
            {
                txtRuleArray = new Text[4];
                for (int i = 0; i < 4; i++)
                {
                    // The children are named txtRule0..txtRule3, matching indices 0..3 of the
                    // list.
                    txtRuleArray[i] = GameObjTool.GetTheChildComponent<Text>(gameObject, string.Format(string.Format("txtRule{0}", i)));
                }
            }
            return txtRuleArray;
        }
    }

    public void SetViewData(System.Collections.Generic.List<string> strRule)
    {
        this.strRule = strRule;
        // The click handler is registered again on each SetViewData call.
        EventListener.Get(BtnRuleClose).SetEventHandle(TouchTypeController.OnClick, onRuleColse, GameObjTool.CreateHashtable(EnumHashtableParamsType.LockSelfClick, string.Empty), new object[0]);
        initView();
    }

    /// <summary>
    /// Closing only deactivates the panel; the stored strings and cached texts remain for the next
    /// SetViewData.
    /// </summary>
    void onRuleColse(GameObject listener, object eventData, object[] args)
    {
        gameObject.SetActive(false);
    }

    void initView()
    {
        // strRule must hold at least four entries. Extra entries are ignored, and fewer throw
        // ArgumentOutOfRangeException.
        for (int i = 0; i < 4; i++)
        {
            TxtRuleArray[i].text = strRule[i];
        }
    }
}
