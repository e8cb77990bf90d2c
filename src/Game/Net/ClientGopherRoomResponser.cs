/*
 * Each override forwards the received proto, as is, to a static handler on GopherRoomController.
 * No checks, filtering or state are kept here, so all handling of match, fish, boss, shot, seat,
 * wheel and treasure-game notices lives in those handlers. Because the handlers are static, no
 * controller instance has to be found or passed in.
 */
using DRAROZA;

// 地鼠房间服务器主动推送的消息：各自交给 GopherRoomController 的 Process*Ntf
public class ClientGopherRoomResponser : ClientGopherRoomResponserBase
{
    /// <summary>
    /// The match start and end notices come first in the list; both go straight through, with no
    /// check of the current scene.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_JoinMatchNtf(CLFRChojiDishu_JoinMatchNtf proto)
    {
        GopherRoomController.ProcessJoinMatchNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_MatchOverNtf(CLFRChojiDishu_MatchOverNtf proto)
    {
        GopherRoomController.ProcessMatchOverNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_PlayerJoinNtf(CLFRChojiDishu_PlayerJoinNtf proto)
    {
        GopherRoomController.ProcessPlayerJoinNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_PlayerLeaveNtf(CLFRChojiDishu_PlayerLeaveNtf proto)
    {
        GopherRoomController.ProcessPlayerLeaveNtf(proto);
    }

    /// <summary>
    /// The fish-tide, appear, time-rate and remove notices each have their own handler; this class
    /// does no ordering between them.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_FishTideStartNtf(CLFRChojiDishu_FishTideStartNtf proto)
    {
        GopherRoomController.ProcessFishTideStartNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_FishAppearNtf(CLFRChojiDishu_FishAppearNtf proto)
    {
        GopherRoomController.ProcessFishAppearNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_FishTimeRateChangeNtf(CLFRChojiDishu_FishTimeRateChangeNtf proto)
    {
        GopherRoomController.ProcessFishTimeRateChangeNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_GunValueChangeNtf(CLFRChojiDishu_GunValueChangeNtf proto)
    {
        GopherRoomController.ProcessGunValueChangeNtf(proto);
    }

    /// <summary>
    /// The single and multi shot notices, the hit notice and the boss-hit notice each map
    /// one-to-one to handlers of the same name.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_ShootNtf(CLFRChojiDishu_ShootNtf proto)
    {
        GopherRoomController.ProcessShootNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_MultiShootNtf(CLFRChojiDishu_MultiShootNtf proto)
    {
        GopherRoomController.ProcessMultiShootNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_HitNtf(CLFRChojiDishu_HitNtf proto)
    {
        GopherRoomController.ProcessHitNtf(proto);
    }

    /// <summary>
    /// The boss notices for appearing, being hit, defence-blood changes and being killed are
    /// forwarded separately, with no boss state kept here.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_BossAppearNtf(CLFRChojiDishu_BossAppearNtf proto)
    {
        GopherRoomController.ProcessBossAppearNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_BossHitNtf(CLFRChojiDishu_BossHitNtf proto)
    {
        GopherRoomController.ProcessBossHitNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_BossDefenceBloodChangedNtf(CLFRChojiDishu_BossDefenceBloodChangedNtf proto)
    {
        GopherRoomController.ProcessBossDefenceBloodChangedNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_BossKilledNtf(CLFRChojiDishu_BossKilledNtf proto)
    {
        GopherRoomController.ProcessBossKilledNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_FishRemoveNtf(CLFRChojiDishu_FishRemoveNtf proto)
    {
        GopherRoomController.ProcessFishRemoveNtf(proto);
    }

    /// <summary>
    /// The two wheel notices are separate message types and go to two separate handlers.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_ShowWheel1Ntf(CLFRChojiDishu_ShowWheel1Ntf proto)
    {
        GopherRoomController.ProcessShowWheel1Ntf(proto);
    }

    public override void onRecv_CLFRChojiDishu_ShowWheel2Ntf(CLFRChojiDishu_ShowWheel2Ntf proto)
    {
        GopherRoomController.ProcessShowWheel2Ntf(proto);
    }

    /// <summary>
    /// The seat resource-change and item-use notices are forwarded in the same way as the rest.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_SeatResourceChangedNtf(CLFRChojiDishu_SeatResourceChangedNtf proto)
    {
        GopherRoomController.ProcessSeatResourceChangedNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_SeatItemUsedNtf(CLFRChojiDishu_SeatItemUsedNtf proto)
    {
        GopherRoomController.ProcessSeatItemUsedNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_BonusPoolChangedNtf(CLFRChojiDishu_BonusPoolChangedNtf proto)
    {
        GopherRoomController.ProcessBonusPoolChangedNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_FishSummonNtf(CLFRChojiDishu_FishSummonNtf proto)
    {
        GopherRoomController.ProcessFishSummonNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_GunSwitchNtf(CLFRChojiDishu_GunSwitchNtf proto)
    {
        GopherRoomController.ProcessGunSwitchNtf(proto);
    }

    /// <summary>
    /// The warhead lock and boom notices go to handlers named SeatBomb rather than Warhead; search
    /// for that name when tracing them.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_WarheadLockNtf(CLFRChojiDishu_WarheadLockNtf proto)
    {
        GopherRoomController.ProcessSeatBombLockNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_WarheadBoomNtf(CLFRChojiDishu_WarheadBoomNtf proto)
    {
        GopherRoomController.ProcessSeatBombBoomNtf(proto);
    }

    /// <summary>
    /// The Across shot, multi-shot, hit and boss-hit notices have their own handlers, separate from
    /// the plain Shoot, MultiShoot, Hit and BossHit ones, so a change to one path does not reach
    /// the other.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_AcrossShootNtf(CLFRChojiDishu_AcrossShootNtf proto)
    {
        GopherRoomController.ProcessAcrossShootNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_AcrossMultiShootNtf(CLFRChojiDishu_AcrossMultiShootNtf proto)
    {
        GopherRoomController.ProcessAcrossMultiShootNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_AcrossHitNtf(CLFRChojiDishu_AcrossHitNtf proto)
    {
        GopherRoomController.ProcessAcrossHitNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_AcrossBossHitNtf(CLFRChojiDishu_AcrossBossHitNtf proto)
    {
        GopherRoomController.ProcessAcrossBossHitNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_EnergyShootNtf(CLFRChojiDishu_EnergyShootNtf proto)
    {
        GopherRoomController.ProcessEnergyShootNtf(proto);
    }

    /// <summary>
    /// The three treasure-game notices for enter, appearing for another player and balance are each
    /// forwarded without change.
    /// </summary>
    public override void onRecv_CLFRChojiDishu_TreasureGameEnterNtf(CLFRChojiDishu_TreasureGameEnterNtf proto)
    {
        GopherRoomController.ProcessTreasureGameEnterNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf(CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf proto)
    {
        GopherRoomController.ProcessTreasureGameAppearForOtherPlayerNtf(proto);
    }

    public override void onRecv_CLFRChojiDishu_TreasureGameBalanceNtf(CLFRChojiDishu_TreasureGameBalanceNtf proto)
    {
        GopherRoomController.ProcessTreasureGameBalanceNtf(proto);
    }
}
