/*
 * Keeps the client-side state of one player in a room, filled from the server's player record and
 * then changed through setter and delta methods. The value mutators write the field and broadcast
 * a named MsgCenter message with this player as sender. They do so only when the value changes or
 * the delta is nonzero, so listeners never get no-op updates. The payload is a dictionary, usually
 * holding OldValue and NewValue. Item use is staged: AddItemUsingInfo enqueues entries and
 * ApplyItemUsingInfo later takes them out in arrival order.
 */
using DRAROZA;

public class RoomPlayer
{
    public int UserID;          // 用户id
    public string NickName;     // 用户名称
    public EnumPlayerGenderType Gender; // 性别  

    public int Head;        
    public int HeadFrame;
    public int Level;           // 用户游戏等级
    public long LevelExp;       // 经验值
    public long Currency;        // 金币
    public long Diamond;         // 钻石
    public int ServerSeat;   
    public int CannoId;    // 炮台序号
    public long GunValue;
    public int BulletsLeft;     // 比赛模式下炮弹数量
    public int GameIntegral;    // 比赛模式下游戏积分 
    public int VIPLevel;        // vip等级
    public FcSiteCtrlItem Site;
    public System.Collections.Generic.Queue<ItemUsingInfo> ItemUsingQueue;

    public RoomPlayer(CLFRChojiDishu_RoomPlayerInfo playerInfo)
    {
        UserID = playerInfo.user_id;
        NickName = playerInfo.nickname;
        Gender = (EnumPlayerGenderType)playerInfo.gender;
        Head = playerInfo.head;
        HeadFrame = playerInfo.head_frame;
        Level = playerInfo.level;
        LevelExp = playerInfo.level_exp;
        VIPLevel = playerInfo.vip_level;
        Currency = playerInfo.currency;
        Diamond = playerInfo.diamond;
        ServerSeat = playerInfo.seat_id;
        CannoId = playerInfo.gun_id;

        // The local player's gun value comes from GamePlayer for this cannon; every other player
        // uses the gun_value in playerInfo. GameMainController's Player must already exist when
        // any RoomPlayer is built.
        GamePlayer player = SingleLeon<GameMainController>.Instance.Player;
        if (playerInfo.user_id == player.UserID)
        {
            GunValue = player.GetPlayerGunVal(CannoId);
        }
        else
        {
            GunValue = playerInfo.gun_value;
        }
        BulletsLeft = playerInfo.left_gun_num;
        GameIntegral = playerInfo.integral;
        // Created here so the item-use queue methods never see a null queue.
        ItemUsingQueue = new System.Collections.Generic.Queue<ItemUsingInfo>();
    }

    public int GetClientSeat()
    {
        return SeatController.ConvertServerSeatPositionToClient(ServerSeat);
    }

    public bool IsRobot()
    {
        // Ids below 1000000 count as robots, e.g. 999999 is a robot and 1000000 is not.
        return UserID < 1000000;
    }

    public bool IsPlayerself()
    {
        return UserID == SingleLeon<GameMainController>.Instance.Player.UserID;
    }

    public void SetCurrency(long currency)
    {
        // Absolute update; an equal value sends nothing, so OldValue always differs from NewValue
        // in the message.
        if (Currency != currency)
        {
            long oldCurrency = Currency;
            Currency = currency;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_CURRENCY_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldCurrency },
                     { "NewValue", currency },
                });
        }
    }

    /// <summary>
    /// 设置钻石数
    /// </summary>
    /// <param name="diamond"></param>
    public void SetDiamond(long diamond)
    {
        if (Diamond != diamond)
        {
            long oldValue = Diamond;
            Diamond = diamond;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_DIAMOND_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", diamond },
                });
        }
    }
    //整体枪支旋转角度
    public void SetRotationAngle(int[] angles,int[] lockFishIdArray)
    {
        // Sent on every call with no change check, and keyed by the client seat rather than the
        // server seat.
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_GUN_ROTATION_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "ClientSeat", GetClientSeat() },
                     { "Angle", angles },
                     { "FishIdArray", lockFishIdArray},
                });
    }
    /// <summary>
    /// 设置炮的价值
    /// </summary>
    /// <param name="gunValue"></param>
    public void SetGunValue(long gunValue)
    {
        UnityEngine.Debug.Log(" RoomPlayer SetGunValue  " + gunValue);
        GamePlayer  player = SingleLeon<GameMainController>.Instance.Player;
        if (GunValue != gunValue)
        {
            long oldValue = GunValue;
            GunValue = gunValue;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_GUNVALUE_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", gunValue },
                });
        }
    }

    public void DeltaCurrency(long delta)
    {
        // Relative update whose NewValue is the sum, e.g. Currency 500 with delta -200 sends
        // OldValue 500 and NewValue 300. No lower bound is applied, so a negative delta can take
        // Currency below zero.
        if (delta != 0)
        {
            long oldValue = Currency;
            Currency = Currency + delta;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_CURRENCY_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", Currency },
                });
        }
    }

    public void DeltaDiamond(long delta)
    {
        if (delta != 0)
        {
            long oldValue = Diamond;
            Diamond = Diamond + delta;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_DIAMOND_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", Diamond },
                });
        }

    }
    public void SwitchGun(int gunId)
    {
        if (this.CannoId != gunId)
        {
            this.CannoId = gunId;
            // This payload carries the new gun id and the server seat, not the old id.
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_GUN_CHANGED", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                    {"GunId", CannoId },
                    {"ServerSeat", ServerSeat }
                });
        }
    }
    /// <summary>
    /// Same pattern as DeltaCurrency, on the int field used for match-mode bullets.
    /// </summary>
    public void DeltaBulletsLeft(int delta)
    {
        if (delta != 0)
        {
            int oldValue = BulletsLeft;
            BulletsLeft += delta;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_MATCH_BULLETS_LEFT", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", BulletsLeft },
                });
        }
    }

    public void DeltaGameIntegral(int delta)
    {
        if (delta != 0)
        {
            int oldValue = GameIntegral;
            GameIntegral += delta;
            SingInstance<MsgCenter>.Instance.SendMsg("ROOM_MATCH_GAME_INTEGRAL", this, null,
                new System.Collections.Generic.Dictionary<string, object>() {
                     { "OldValue", oldValue },
                     { "NewValue", GameIntegral },
                });
        }
    }

    /// <summary>
    /// Only stores the reference; no message is sent.
    /// </summary>
    public void SetFishingSite(FcSiteCtrlItem siteCtrl)
    {
        Site = siteCtrl;
    }

    public void AddItemUsingInfo(ItemUsingInfo itemUsing)
    {
        ItemUsingQueue.Enqueue(itemUsing);
    }

    public void ApplyItemUsingInfo()
    {
        // Queue.Dequeue throws InvalidOperationException on an empty queue, so each call must
        // follow an AddItemUsingInfo.
        ItemUsingInfo first = ItemUsingQueue.Dequeue();
        // The Player in the message is looked up from the item's seatId through RoomPlayModule,
        // and can be someone other than this sender.
        RoomPlayer player = SingInstance<MsgModlManager>.Instance.Get<RoomPlayModule>().GetPlayerBySeatId(first.seatId);
        SingInstance<MsgCenter>.Instance.SendMsg("ROOM_PLAYER_USEITEM", this, null,
            new System.Collections.Generic.Dictionary<string, object>() {
                     { "ItemInfo", first },
                     { "Player", player },
            });
    }

}
