/*
 * Renders one mail entry and, when clicked, sends CLIENT_MAIL_OPEN with the mail id. OnRenderer
 * stores the id that the click handler sends. For state 3 it shows the second state marker and
 * hides the attachment icons; for any other state it shows the first marker and shows the
 * attachments only when item_len is above 0. It then writes title, content, date and time into two
 * parallel sets of text fields.
 */
using System;
using DRAROZA;
using UnityEngine;
using UnityEngine.UI;

public class IMaildataItem : ScoreItem {
    public Button btn;
    public GameObject[] objState;//移除标志
    public Text[] txtTitle;//标题
    public Text[] txtContent;//内容
    public Text[] txtDate;//日期
    public Text[] txtTime;//时间
    public GameObject[] objItem;//是否有道具（附件）
    private int id;//邮件id

    void Awake()
    {
        EventListener.Get(btn).SetEventHandle(TouchTypeController.OnClick, onBtnClick);//注册点击事件;
    }
    void onBtnClick(GameObject gameObject, object eventData, params object[] args)
    {
        // Sends the id saved by the last OnRenderer, so a click before any render sends 0.
        SingInstance<MsgCenter>.Instance.SendMsg(GameNotify.CLIENT_MAIL_OPEN,this,id);
    }

    protected override void OnRenderer()
    {
        // An "as" cast, so Data of any other type gives null and the next line throws.
        var data = Data as CLPFDfdL_MailInfo;
        id = data.id;//保存邮件id
        //状态：0未读，1已读，2已领取附件(1和2都是已读)，3已删除

        /**
         *邮件中有奖励 状态从在0和1-->2 objItem[0]（附加奖励）显示
         * 邮件中没有奖励，服务器发来的state == 1，那么objItem【0】不显示 　
         */
        if (data.state == 3)
        {
            //未读
            objState[0].SetActive(false);
            //已读
            objState[1].SetActive(true);
            //是否有奖励
            Array.ForEach(objItem, o => o.SetActive(false));
        }
        else
        {
            //未读
            objState[0].SetActive(true);
            //已读
            objState[1].SetActive(false);
            //是否有奖励
            Array.ForEach(objItem, o => o.SetActive(data.item_len > 0));
        }
        //时间转换

        DateTime dt = TimeController.ConvertTimestampToLocalDateTime(data.receive_time*1000);
        
        // Relies on the culture's default format putting a space between date and time. Index 0 is
        // shown as the date and index 1 as the time; any part after a second space is dropped.
        string[] datetime = dt.ToString().Split(' ');

        // Both copies of each field get identical values, so each text array must hold at least
        // two entries.
        for (var i = 0; i < 2; i++)
        {
            txtTitle[i].text = data.title;
            txtContent[i].text = data.content;
            txtDate[i].text = datetime[0];
            txtTime[i].text = datetime[1];
        }
    }
}
