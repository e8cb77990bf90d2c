/*
 * Runs the seat view for another player in a fishing room. OnStart fills in level and name, wires
 * a button that toggles an info panel, creates the player's cannon and subscribes to two
 * message-center events. The handlers act only on messages about this seat's roomPlayer: they turn
 * cannons, aim them at fish ids or fire a laser. OnRelease removes the same two listeners that
 * OnStart added. UI children are looked up by name on first access and then cached.
 */
using UnityEngine;
using UnityEngine.UI;

public class FcSiteOtherItem : FcSiteCtrlItem
{

    Transform btnRoomPlayerInfo;
    GameObject imgRoomPlayerInfo;
    Text txtLevel, txtName, txtGunName, txtSkill;
    Image imgVip;
    /// <summary>
    /// Lookups are lazy; if Find returns null the field stays null, so the search repeats on the
    /// next access.
    /// </summary>
    Transform BtnRoomPlayerInfo
    {
        get
        {
            if (btnRoomPlayerInfo == null)
            {
                btnRoomPlayerInfo = transform.Find("btnRoomPlayerInfo");
            }
            return btnRoomPlayerInfo;
        }
    }
    GameObject ImgRoomPlayerInfo
    {
        get
        {
            if (imgRoomPlayerInfo == null)
            {
                imgRoomPlayerInfo = transform.Find("imgRoomPlayerInfo").gameObject;
            }
            return imgRoomPlayerInfo;
        }

    }
    Text TxtLevel
    {
        get
        {
            if (txtLevel == null)
            {
                txtLevel = ImgRoomPlayerInfo.transform.Find("txtLevel").GetComponent<Text>();
            }
            return txtLevel;
        }
    }
    Text TxtName
    {
        get
        {
            if (txtName == null)
            {
                txtName = ImgRoomPlayerInfo.transform.Find("txtName").GetComponent<Text>();
            }
            return txtName;
        }
    }
    Text TxtGunName
    {
        get
        {
            if (txtGunName == null)
            {
                txtGunName = ImgRoomPlayerInfo.transform.Find("txtGunName").GetComponent<Text>();
            }
            return txtGunName;
        }
    }
    Text TxtSkill
    {
        get
        {
            if (txtSkill == null)
            {
                txtSkill = ImgRoomPlayerInfo.transform.Find("txtSkill").GetComponent<Text>();
            }
            return txtSkill;
        }
    }
    Image ImgVip
    {
        get
        {
            if (imgVip == null)
            {
                imgVip = ImgRoomPlayerInfo.transform.Find("imgVip").GetComponent<Image>();
            }
            return imgVip;
        }
    }
    /// <summary>
    /// Player info and the click handler are set before the cannon is created and the message
    /// listeners are added.
    /// </summary>
    protected override void OnStart()
    {
        initPlayerInfo();
        EventListener.Get(BtnRoomPlayerInfo).SetEventHandle(TouchTypeController.OnClick, onBtnRoomPlayerInfo);
        CreateCannoById(roomPlayer.CannoId, false);
        MsgCenter.Instance.AddListener("ROOM_GUN_ROTATION_CHANGED", onGunRotationChanged);
        MsgCenter.Instance.AddListener("ROOM_OTHER_USE_LAYER", onOtherUseLayer);

    }

    void initPlayerInfo()
    {
        TxtLevel.text = string.Format("LV{0}", roomPlayer.Level);
        TxtName.text = roomPlayer.NickName;
    }

    void onBtnRoomPlayerInfo(GameObject listener, object eventData, params object[] args)
    {
        // IsOpen and the panel's active state are flipped together so they stay in step.
        IsOpen = !IsOpen;
        ImgRoomPlayerInfo.SetActive(IsOpen);
    }
    protected override void OnRelease()
    {
        MsgCenter.Instance.RemoveListener("ROOM_GUN_ROTATION_CHANGED", onGunRotationChanged);
        MsgCenter.Instance.RemoveListener("ROOM_OTHER_USE_LAYER", onOtherUseLayer);

    }


    /// <summary>
    /// Holding the left mouse button anywhere not over UI closes an open panel, so a tap on the
    /// play field dismisses it.
    /// </summary>
    protected override void OnUpdate()
    {
        if (!GameObjTool.IsPointerOverUIObject())
            if (Input.GetMouseButton(0))
            {
                if (IsOpen && ImgRoomPlayerInfo.activeSelf)
                {
                    IsOpen = !IsOpen;
                    ImgRoomPlayerInfo.SetActive(IsOpen);
                }
            }

    }

    void onGunRotationChanged(Msg msg)
    {
        if (roomPlayer == msg.Sender)
        {
            int[] args = msg["Angle"] as int[];
            if (args != null)
            {
                // Without clones, only args[0] is used, on cannons[0]. With clones, args[i] drives
                // cannons[i + 1] and cannons[0] is skipped, so args may have at most one fewer
                // entry than cannons. Subtracting 90 converts the angle, so an angle of 90 gives a
                // z rotation of 0.
                if (!isClone)
                {
                    cannons[0].trans.localEulerAngles = new Vector3(0, 0, args[0] - 90);

                }
                else
                {
                    for (int i = 0; i < args.Length; i++)
                    {

                        cannons[i + 1].trans.localEulerAngles = new Vector3(0, 0, args[i] - 90);

                    }
                }

            }
            // Fish ids use the same index mapping as the angles above.
            int[] fishIdArray = msg["FishIdArray"] as int[];

            if (fishIdArray != null && roomPlayer != null)
            {
                for (int i = 0; i < fishIdArray.Length; i++)
                {
                    if (!isClone)
                    {
                        cannons[0].DirectToFish(fishIdArray[i]);

                    }
                    else
                    {
                        cannons[i + 1].DirectToFish(fishIdArray[i]);
                    }
                }
            }
        }
    }
    void onOtherUseLayer(Msg msg)
    {

        RoomPlayer p = msg["Player"] as RoomPlayer;
        if (p == roomPlayer)
        {
            // The angle is parsed from its string form: a received 135 becomes 45 before the laser
            // is fired.
            int Angle = int.Parse(msg["Angle"].ToString());
            otherFireLaserGun(Angle - 90);
        }

    }
}
