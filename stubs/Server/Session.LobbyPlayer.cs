// Stand-in for the game's server: the lobby's opening queries, the player's nickname, head, phone, device and WeChat, and the login broadcast.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAROZA;

namespace GopherServer
{
    partial class Session
    {
        bool phoneVerified;    // the current phone passed the first step of a change (AccountPhoneChange1)

        // The lobby's opening queries whose answer holds nothing but what the player has done. Nothing in the stand-in
        // advances tasks, achievements, sign-in, the shake, the VIP wheel, the daily recharge, the welfare pig, the
        // investments or the guide, so each answer is that of a player who has done none of them.
        static readonly Dictionary<Type, Func<INetProtocol>> NothingDone = new Dictionary<Type, Func<INetProtocol>>
        {
            { typeof(CLPFDfdL_TaskAchieveQueryInfoReq), () => new CLPFDfdL_TaskAchieveQueryInfoAck() },
            { typeof(CLPFDfdL_QuerySignReq), () => new CLPFDfdL_QuerySignAck() },
            { typeof(CLPFDfdL_ShakeNumberQueryInfoReq), () => new CLPFDfdL_ShakeNumberQueryInfoAck() },
            { typeof(CLPFDfdL_QueryVipWheelReq), () => new CLPFDfdL_QueryVipWheelAck() },
            { typeof(CLPFDfdL_RechargeDailyQueryReq), () => new CLPFDfdL_RechargeDailyQueryAck() },
            { typeof(CLPFDfdL_WelfarePigQueryInfoReq), () => new CLPFDfdL_WelfarePigQueryInfoAck() },
            { typeof(CLPFDfdL_InvestCostQueryInfoReq), () => new CLPFDfdL_InvestCostQueryInfoAck() },
            { typeof(CLPFDfdL_GuideDataQueryReq), () => new CLPFDfdL_GuideDataQueryAck() },
        };

        bool OnLobbyPlayer(INetProtocol proto)
        {
            Func<INetProtocol> nothingDone;
            if (NothingDone.TryGetValue(proto.GetType(), out nothingDone))
            {
                Send(nothingDone());
                return true;
            }
            switch (proto)
            {
                // the other opening queries: the daily tasks of the game's task table, none done yet; the investment
                // in the hammer from the player's unlocked hammer value; the bound accounts from the player's phone
                case CLPFDfdL_TaskQueryReq _:
                    CLPFDfdL_TaskInfo[] tasks = TTaskConfigHelper.DataMap.Values
                        .Select(t => new CLPFDfdL_TaskInfo { task_id = t.Id }).ToArray();
                    Send(new CLPFDfdL_TaskQueryAck { task_info_len = tasks.Length, task_info_array = tasks });
                    return true;
                case CLPFDfdL_InvestGunQueryInfoReq _:
                    Send(new CLPFDfdL_InvestGunQueryInfoAck { max_gun_value = (int)player.UnlockGun });
                    return true;
                case CLPFDfdL_AccountBindStateReq _:
                    // 6 is the phone among the ack's bind types, then the bound ones (1 the device, 4 WeChat)
                    var bindTypes = new List<sbyte>();
                    if (!string.IsNullOrEmpty(player.Phone))
                    {
                        bindTypes.Add(6);
                    }
                    bindTypes.AddRange(player.Bound.Keys.Select(t => (sbyte)t));
                    Send(new CLPFDfdL_AccountBindStateAck { bind_type_length = (sbyte)bindTypes.Count, bind_type_array = bindTypes.ToArray() });
                    return true;

                case CLPFDfdL_ModifyNicknameReq nick:
                    Console.WriteLine("game: user {0} nickname '{1}' -> '{2}'", player.UserId, player.Nickname, nick.new_nickname);
                    player.Nickname = nick.new_nickname;
                    player.NicknameChanged = true;
                    Send(new CLPFDfdL_ModifyNicknameAck { errcode = 0 });
                    return true;
                case CLPFDfdL_ModifyHeadReq head:
                    Console.WriteLine("game: user {0} head {1} -> {2}", player.UserId, player.Head, head.new_head);
                    player.Head = head.new_head;
                    Send(new CLPFDfdL_ModifyHeadAck { errcode = 0 });
                    return true;

                // Phones: no SMS code is checked (there is no SMS service). errcode 1: not in this state (a phone already
                // bound, or a change not verified); 2: the phone is taken.
                case CLPFDfdL_AccountPhoneBindReq bind:
                    sbyte bound = (sbyte)(!string.IsNullOrEmpty(player.Phone) ? 1 : PhoneTaken(bind.phone) ? 2 : 0);
                    Console.WriteLine("game: user {0} binds phone {1}: errcode {2}", player.UserId, bind.phone, bound);
                    if (bound == 0)
                    {
                        player.Phone = bind.phone;
                    }
                    Send(new CLPFDfdL_AccountPhoneBindAck { errcode = bound });
                    return true;
                case CLPFDfdL_AccountPhoneChange1Req change1:
                    // step 1: the phone the player has now
                    phoneVerified = !string.IsNullOrEmpty(player.Phone) && change1.phone == player.Phone;
                    Console.WriteLine("game: user {0} verifies phone {1}: {2}", player.UserId, change1.phone, phoneVerified);
                    Send(new CLPFDfdL_AccountPhoneChange1Ack { errcode = (sbyte)(phoneVerified ? 0 : 1) });
                    return true;
                case CLPFDfdL_AccountPhoneChange2Req change2:
                    // step 2: the new phone, only after step 1
                    sbyte changed = (sbyte)(!phoneVerified ? 1 : PhoneTaken(change2.new_phone) ? 2 : 0);
                    Console.WriteLine("game: user {0} changes phone {1} -> {2}: errcode {3}", player.UserId, player.Phone, change2.new_phone, changed);
                    if (changed == 0)
                    {
                        player.Phone = change2.new_phone;
                        phoneVerified = false;
                    }
                    Send(new CLPFDfdL_AccountPhoneChange2Ack { errcode = changed });
                    return true;

                // The device (type 1) and WeChat (type 4, its openid), the only types the stand-in binds, the id encoded as the
                // client sends it. Bind errcode 1: another type or no phone on the record; 2: the id is on a record of that
                // type already. Unbind errcode 1: none of that type bound.
                case CLPFDfdL_AccountUniformBindReq uniformBind:
                    int bindType = uniformBind.type;
                    string id = bindType == 1 || bindType == 4 ? GameObjTool.CA3Decode(uniformBind.token, 19357) : null;
                    sbyte idBound = (sbyte)(id == null || string.IsNullOrEmpty(player.Phone) ? 1
                        : server.Players.Any(r => r.Bound.TryGetValue(bindType, out string other) && other == id) ? 2 : 0);
                    Console.WriteLine("game: user {0} binds type {1}: errcode {2}", player.UserId, bindType, idBound);
                    if (idBound == 0)
                    {
                        player.Bound[bindType] = id;
                    }
                    Send(new CLPFDfdL_AccountUniformBindAck { errcode = idBound });
                    return true;
                case CLPFDfdL_AccountUniformUnbindReq uniformUnbind:
                    sbyte idUnbound = (sbyte)(player.Bound.TryRemove(uniformUnbind.type, out _) ? 0 : 1);
                    Console.WriteLine("game: user {0} unbinds type {1}: errcode {2}", player.UserId, uniformUnbind.type, idUnbound);
                    Send(new CLPFDfdL_AccountUniformUnbindAck { errcode = idUnbound });
                    return true;
            }
            return false;
        }

        // Some phone account's login phone, or the phone in some player's record.
        bool PhoneTaken(string phone)
        {
            return server.Accounts.Exists(phone) || server.Players.Any(r => r.Phone == phone);
        }

        // The system broadcast after a login: that the player came online.
        void AnnounceLogin()
        {
            Send(new CLPFDfdL_MessageBroadcastNtf { type = 1, content = string.Format("欢迎玩家 {0} 上线", player.Nickname) });
        }
    }
}
