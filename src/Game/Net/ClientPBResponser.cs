/*
 * Handles notices pushed by the platform server. Mail and announcement notices are rebroadcast as
 * MsgCenter string events, and broadcasts are added to NormalModule's system notices. Resource,
 * item, level and VIP notices update the GamePlayer held by GameMainController and are dropped
 * while no player is logged in. Reward lists from level-up and recharge are converted to ItemInfo
 * arrays and handed to NormalModule.SetItemData.
 */
using DRAROZA;

// 平台服务器主动推送的消息：邮件、公告、系统广播，以及玩家状态(交给 GamePlayer)
public class ClientPBResponser : ClientPBResponserBase
{
    // 资源类型(ResChangedNtf.res_type)：与货币类道具的 SubId 一致
    private const int ResDiamond = 1;
    private const int ResCurrency = 2;
    private const int ResIntegral = 3;

    /// <summary>
    /// The player is read again on each access, so a player from a new login is picked up and null
    /// after ReturnToLogin is seen.
    /// </summary>
    private static GamePlayer player
    {
        get { return SingleLeon<GameMainController>.Instance.Player; }
    }

    public override void onRecv_CLPFDfdL_MailArriveNtf(CLPFDfdL_MailArriveNtf proto)
    {
        SingInstance<MsgCenter>.Instance.SendMsg("NET_MAIL_ARRIVE_NTF", this, proto);
    }

    public override void onRecv_CLPFDfdL_AnnouncementChangedNtf(CLPFDfdL_AnnouncementChangedNtf proto)
    {
        SingInstance<MsgCenter>.Instance.SendMsg("NET_ANNOUNCEMENT_CHANGE_NTF", this, proto);
    }

    public override void onRecv_CLPFDfdL_MessageBroadcastNtf(CLPFDfdL_MessageBroadcastNtf proto)
    {
        SingInstance<MsgModlManager>.Instance.Get<NormalModule>().AddSystemNotice(proto.content);
    }

    // 登录后同步一次全部资源
    public override void onRecv_CLPFDfdL_ResSyncNtf(CLPFDfdL_ResSyncNtf proto)
    {
        // A sync that arrives before login or after logout is ignored.
        if (player == null)
        {
            return;
        }
        player.SetCurrency(proto.currency);
        player.SetDiamond(proto.diamond);
        player.SetIntegral(proto.integral);
    }

    public override void onRecv_CLPFDfdL_ResChangedNtf(CLPFDfdL_ResChangedNtf proto)
    {
        if (player == null)
        {
            return;
        }
        // Diamond and currency changes are tagged Deal, so the player's own seat in the room
        // follows them. Integral has no reason. An unknown res_type falls through and changes
        // nothing.
        switch (proto.res_type)
        {
            case ResDiamond:
                player.SetDiamond(proto.res_value, (int)EnumPlayerDiamondChanged.Deal);
                break;
            case ResCurrency:
                player.SetCurrency(proto.res_value, (int)EnumPlayerDiamondChanged.Deal);
                break;
            case ResIntegral:
                player.SetIntegral(proto.res_value);
                break;
        }
    }

    // 道具的新数量
    public override void onRecv_CLPFDfdL_ItemCountChangeNtf(CLPFDfdL_ItemCountChangeNtf proto)
    {
        // A missing items array is treated as no change.
        if (player == null || proto.items == null)
        {
            return;
        }
        // Each entry goes through SetItemCount, which adds unknown items and sends one change
        // event per item.
        foreach (CLPFDfdL_ItemInfo item in proto.items)
        {
            player.SetItemCount(item.item_id, item.item_sub_id, item.item_count);
        }
    }

    public override void onRecv_CLPFDfdL_LevelExpChangedNtf(CLPFDfdL_LevelExpChangedNtf proto)
    {
        if (player != null)
        {
            // Only the experience is replaced; the current level is kept.
            player.SetLevel(player.Level, proto.level_exp);
        }
    }

    // 升级：奖励弹出获得物品界面
    public override void onRecv_CLPFDfdL_LevelUpNtf(CLPFDfdL_LevelUpNtf proto)
    {
        if (player == null)
        {
            return;
        }
        // The level is replaced while the current experience is kept, and the rewards are shown
        // after that.
        player.SetLevel(proto.level, player.LevelExp);
        showItems(proto.reward_array);
    }

    public override void onRecv_CLPFDfdL_VipExpChangedNtf(CLPFDfdL_VipExpChangedNtf proto)
    {
        if (player != null)
        {
            // Only vip_level is stored from this notice.
            player.SetVipLevel(proto.vip_level);
        }
    }

    // 充值到账：弹出获得的物品；首充礼包(内容类型 3)记为已首充
    public override void onRecv_CLPFDfdL_RechargeSuccessNtf(CLPFDfdL_RechargeSuccessNtf proto)
    {
        // This handler does not read the player, so it runs even when none is logged in.
        if (proto.content_type == 3)
        {
            SingInstance<MsgModlManager>.Instance.Get<GameDefineModule>().FirstChargeBuySuccess();
        }
        showItems(proto.items);
    }

    private static void showItems(CLPFDfdL_ItemInfo[] items)
    {
        // A null or empty reward list shows nothing.
        if (items == null || items.Length == 0)
        {
            return;
        }
        ItemInfo[] list = new ItemInfo[items.Length];
        for (int i = 0; i < items.Length; i++)
        {
            list[i] = new ItemInfo(items[i].item_id, items[i].item_sub_id, items[i].item_count);
        }
        SingInstance<MsgModlManager>.Instance.Get<NormalModule>().SetItemData(list, null);
    }
}
