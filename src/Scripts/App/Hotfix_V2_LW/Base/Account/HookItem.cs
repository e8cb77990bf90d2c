/*
 * Makes each sibling item a single choice. Clicking its board button hides the pitch marker on
 * every sibling and shows this item's own. It then passes this item's name, parsed as an int, to
 * HookUI as chooseGunid.
 */
using UnityEngine;
using UnityEngine.UI;

public class HookItem : MonoBehaviour
{
    private Button btn;
	void Start () {
        btn = transform.Find("board").GetComponent<Button>();
        btn.onClick.AddListener(() => {
            for(int a =0; a< transform.parent.childCount; a++)
            {
                transform.parent.GetChild(a).transform.Find("board/pitch").gameObject.SetActive(false);
            }
            transform.Find("board/pitch").gameObject.SetActive(true);
            // The id comes from this item's object name, so items must be named with integers or
            // int.Parse throws.
            int id = int.Parse(btn.transform.parent.name);
            HookUI hookui = SingInstance<PanelManager>.Instance.GetUIObject(UIKeyManager.HookUI).GetComponent<HookUI>();
            hookui.chooseGunid = id;
            
        });
	}
}
