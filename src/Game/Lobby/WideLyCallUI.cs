/*
 * Fills the title, content and time texts from arguments 1 to 3, so at least four arguments are
 * required.
 */
using UnityEngine.UI;

// 公告界面：GameDefineModule 以 (null, 标题, 内容, 时间) 打开
public class WideLyCallUI : BaseNormalUI
{
    protected override void SetUI(params object[] uiParams)
    {
        base.SetUI(uiParams);
        Find("txtTitle").GetComponent<Text>().text = uiParams[1] as string;
        Find("txtContent").GetComponent<Text>().text = uiParams[2] as string;
        Find("txtTime").GetComponent<Text>().text = uiParams[3] as string;
    }
}
