/*
 * One entry in a hammer list. SetData stores the config row and the owning ForgeHammerUI, then
 * shows an obtained or locked state based on whether the player owns that gun. The "know more"
 * button passes the stored row and lock state back to ForgeHammerUI.UpdateUIShow, so SetData must
 * run before any click.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

public class ForgiHamertItem : MonoBehaviour {
    public Button btnknowmore;
    private  TGopherGunConfig data;//锤子信息
    private ForgeHammerUI mforgeui;//父亲脚本
    private Text txtAward;//奖励文字描述
    private RectTransform imgAward;
    /// <summary>
    /// Starts locked until SetData checks ownership.
    /// </summary>
    private bool isLock = true;
    public void Awake()
    {
        btnknowmore = transform.Find("btnKnowMore").GetComponent<Button>();
        btnknowmore.onClick.AddListener(() => {
            onClick();
    
        });
    }
    public void SetData(TGopherGunConfig gdata,ForgeHammerUI ui)
    {
        txtAward = transform.Find("txtAward").GetComponent<Text>();
        imgAward = transform.Find("imgAward").GetComponent<RectTransform>();
        data = gdata;
        mforgeui = ui;
        if(SingleBratador<GameMainController>.Instance.Player.CheckItemsHasGun(gdata.Id))
        {
            isLock = false;
            txtAward.text = "已获得";
        }
        else
        {
            isLock = true;
            txtAward.text = "未解锁";
        }
        // The "locked" overlay mirrors isLock: it is shown only when the player lacks this gun.
        transform.Find("locked").gameObject.SetActive(isLock);
          
        //img_award处理图片宽度
        if(gdata.Id-1 !=0)
        {
            imgAward.sizeDelta = new Vector2(102.3f, 188);
        } 


    }
    private void onClick()
    {
        mforgeui.UpdateUIShow(data,isLock);
    }
}
