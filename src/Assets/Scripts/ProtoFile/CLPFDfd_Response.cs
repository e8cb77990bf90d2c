/*
 * Turns one incoming binary packet for module 2 into a typed message object and hands it to
 * listeners. processPackage reads a 16-bit module id and then a 16-bit protocol id. A first switch
 * builds the message class for that protocol id, and the object reads its own body with fromBinary
 * from the same reader. A second switch on the same id passes the object first to the optional
 * reactor's onRecvMsg and then to the matching onRecv_ virtual hook, whose default body is empty.
 * The two switches and the hook list are all keyed by ids 0 through 204 and must be changed
 * together; the method returns false for another module id or an unknown protocol id, and true
 * once both listeners have been offered the message.
 */
using System.Security.Cryptography;  
using UnityEngine;
using System.IO;

namespace DRAROZA 
{
	/// <summary>
	/// Handles module 2 packets through the INetResponser method below. It holds no fields, so an
	/// instance keeps nothing between packets. Any state a handler needs lives either in a subclass
	/// that overrides the onRecv_ hooks or in the reactor passed in on each call.
	/// </summary>
	public  class ClientPBResponserBase : INetResponser
	{
		/// <summary>
		/// Expects br to sit on the first byte of the module id. A module mismatch consumes two
		/// bytes and stops, and an unknown protocol id consumes four bytes and stops. Otherwise the
		/// four header bytes are consumed plus whatever fromBinary reads. The reader is not rewound
		/// on any path, so a caller that wants to try the same bytes again must restore the stream
		/// position itself. responseProto carries out the decoded object, or null on both early
		/// false returns.
		/// </summary>
		public bool processPackage( BinaryReader br , INetReactor reactor , out INetProtocol responseProto)
		{
			// An out parameter must be assigned on every path, including the early returns below,
			// so it starts as null; a caller that sees false from either header check therefore
			// gets null rather than an object left over from an earlier call.
			responseProto = null;
			///解析协议头
			ushort nModuleProtoID = br.ReadUInt16();
			// Only module id 2 is decoded here. For example, a packet starting 03 00 returns false
			// after just these two bytes, and the protocol id is left unread in the stream.
			if (nModuleProtoID != 2)			
			{
				return false;
			}
			// The protocol id follows the module id directly, again little-endian: bytes 2C 00
			// give 44, which the switch below turns into a CLPFDfdL_MailArriveNtf, and bytes CC 00
			// give 204, the highest id handled.
			ushort nProtocolID = br.ReadUInt16();
			// Builds an empty message object for the id. Cases run without gaps from 0 to 204,
			// with one class per id, and nothing in this switch reads from br. The whole message
			// body is therefore left for the single fromBinary call after the switch.
			switch(nProtocolID)
			{
				// Id 0 builds CLPFDfdL_LogoutReq. Each case constructs a new instance per packet,
				// so decoded objects are not reused between calls and a handler may keep a
				// reference without the next packet overwriting it.
				case 0 : 
				{
					{ responseProto = new CLPFDfdL_LogoutReq(); } 
				} 
				break;
				// Ids 1 and 2 build CLPFDfdL_ResSyncNtf and CLPFDfdL_ResChangedNtf. Notification
				// types share one number space with request and acknowledgement types, so only the
				// id selects the class.
				case 1 : 
				{
					{ responseProto = new CLPFDfdL_ResSyncNtf(); } 
				} 
				break;
				case 2 : 
				{
					{ responseProto = new CLPFDfdL_ResChangedNtf(); } 
				} 
				break;
				// Ids 3 to 9 build the CLPFDfdL_Item types. Requests sit at 3, 5 and 8 with their
				// acknowledgements right after, and CLPFDfdL_ItemCountChangeNtf stands alone at 7.
				// Request ids are therefore not always odd, and each id has to be looked up here
				// rather than worked out from a parity rule.
				case 3 : 
				{
					{ responseProto = new CLPFDfdL_ItemGetListReq(); } 
				} 
				break;
				case 4 : 
				{
					{ responseProto = new CLPFDfdL_ItemGetListAck(); } 
				} 
				break;
				case 5 : 
				{
					{ responseProto = new CLPFDfdL_ItemUseReq(); } 
				} 
				break;
				case 6 : 
				{
					{ responseProto = new CLPFDfdL_ItemUseAck(); } 
				} 
				break;
				case 7 : 
				{
					{ responseProto = new CLPFDfdL_ItemCountChangeNtf(); } 
				} 
				break;
				case 8 : 
				{
					{ responseProto = new CLPFDfdL_ItemBuyReq(); } 
				} 
				break;
				case 9 : 
				{
					{ responseProto = new CLPFDfdL_ItemBuyAck(); } 
				} 
				break;
				// Ids 10 to 13 build the CLPFDfdL_ShopQueryBuyCount and CLPFDfdL_ShopBuy pairs.
				// Because of the lone notification at 7, requests land on even ids here, which
				// shows that request and acknowledgement parity shifts whenever a single
				// notification sits between pairs.
				case 10 : 
				{
					{ responseProto = new CLPFDfdL_ShopQueryBuyCountReq(); } 
				} 
				break;
				case 11 : 
				{
					{ responseProto = new CLPFDfdL_ShopQueryBuyCountAck(); } 
				} 
				break;
				case 12 : 
				{
					{ responseProto = new CLPFDfdL_ShopBuyReq(); } 
				} 
				break;
				case 13 : 
				{
					{ responseProto = new CLPFDfdL_ShopBuyAck(); } 
				} 
				break;
				// Ids 14 to 16 build CLPFDfdL_RechargeReq, CLPFDfdL_RechargeAck and
				// CLPFDfdL_RechargeSuccessNtf, with the notification directly after its request
				// and acknowledgement pair.
				case 14 : 
				{
					{ responseProto = new CLPFDfdL_RechargeReq(); } 
				} 
				break;
				case 15 : 
				{
					{ responseProto = new CLPFDfdL_RechargeAck(); } 
				} 
				break;
				case 16 : 
				{
					{ responseProto = new CLPFDfdL_RechargeSuccessNtf(); } 
				} 
				break;
				// Ids 17 and 18 build the CLPFDfdL_GetRankList pair. Only the constructor runs
				// here, so every field keeps its class default until fromBinary overwrites it
				// after the switch.
				case 17 : 
				{
					{ responseProto = new CLPFDfdL_GetRankListReq(); } 
				} 
				break;
				case 18 : 
				{
					{ responseProto = new CLPFDfdL_GetRankListAck(); } 
				} 
				break;
				// Ids 19, 20 and 21 build three notification types in a row,
				// CLPFDfdL_LevelExpChangedNtf, CLPFDfdL_LevelUpNtf and CLPFDfdL_VipExpChangedNtf,
				// with no request or acknowledgement type between them.
				case 19 : 
				{
					{ responseProto = new CLPFDfdL_LevelExpChangedNtf(); } 
				} 
				break;
				case 20 : 
				{
					{ responseProto = new CLPFDfdL_LevelUpNtf(); } 
				} 
				break;
				case 21 : 
				{
					{ responseProto = new CLPFDfdL_VipExpChangedNtf(); } 
				} 
				break;
				// Ids 22 to 25 build the CLPFDfdL_ModifyNickname and CLPFDfdL_ModifyHead pairs,
				// with the request first in each pair.
				case 22 : 
				{
					{ responseProto = new CLPFDfdL_ModifyNicknameReq(); } 
				} 
				break;
				case 23 : 
				{
					{ responseProto = new CLPFDfdL_ModifyNicknameAck(); } 
				} 
				break;
				case 24 : 
				{
					{ responseProto = new CLPFDfdL_ModifyHeadReq(); } 
				} 
				break;
				case 25 : 
				{
					{ responseProto = new CLPFDfdL_ModifyHeadAck(); } 
				} 
				break;
				// Ids 26 to 29 build the CLPFDfdL_QuerySign and CLPFDfdL_ActSign pairs. Inserting
				// a new id inside this run would change which class every later id decodes into,
				// and both switches would then need the same shift. New ids fit more easily after
				// 204.
				case 26 : 
				{
					{ responseProto = new CLPFDfdL_QuerySignReq(); } 
				} 
				break;
				case 27 : 
				{
					{ responseProto = new CLPFDfdL_QuerySignAck(); } 
				} 
				break;
				case 28 : 
				{
					{ responseProto = new CLPFDfdL_ActSignReq(); } 
				} 
				break;
				case 29 : 
				{
					{ responseProto = new CLPFDfdL_ActSignAck(); } 
				} 
				break;
				// Ids 30 to 33 build the CLPFDfdL_QueryVipWheel and CLPFDfdL_ActVipWheel pairs. As
				// a trace, header bytes 02 00 1F 00 give module 2 and protocol 31, which selects
				// CLPFDfdL_QueryVipWheelAck.
				case 30 : 
				{
					{ responseProto = new CLPFDfdL_QueryVipWheelReq(); } 
				} 
				break;
				case 31 : 
				{
					{ responseProto = new CLPFDfdL_QueryVipWheelAck(); } 
				} 
				break;
				case 32 : 
				{
					{ responseProto = new CLPFDfdL_ActVipWheelReq(); } 
				} 
				break;
				case 33 : 
				{
					{ responseProto = new CLPFDfdL_ActVipWheelAck(); } 
				} 
				break;
				// Ids 34 to 44 build the CLPFDfdL_Mail types: five request and acknowledgement
				// pairs from 34 to 43, then CLPFDfdL_MailArriveNtf on its own at 44.
				case 34 : 
				{
					{ responseProto = new CLPFDfdL_MailQueryAllIdsReq(); } 
				} 
				break;
				case 35 : 
				{
					{ responseProto = new CLPFDfdL_MailQueryAllIdsAck(); } 
				} 
				break;
				case 36 : 
				{
					{ responseProto = new CLPFDfdL_MailBatchQueryContentReq(); } 
				} 
				break;
				case 37 : 
				{
					{ responseProto = new CLPFDfdL_MailBatchQueryContentAck(); } 
				} 
				break;
				case 38 : 
				{
					{ responseProto = new CLPFDfdL_MailAccessReq(); } 
				} 
				break;
				case 39 : 
				{
					{ responseProto = new CLPFDfdL_MailAccessAck(); } 
				} 
				break;
				case 40 : 
				{
					{ responseProto = new CLPFDfdL_MailFetchItemReq(); } 
				} 
				break;
				case 41 : 
				{
					{ responseProto = new CLPFDfdL_MailFetchItemAck(); } 
				} 
				break;
				case 42 : 
				{
					{ responseProto = new CLPFDfdL_MailRemoveReq(); } 
				} 
				break;
				case 43 : 
				{
					{ responseProto = new CLPFDfdL_MailRemoveAck(); } 
				} 
				break;
				case 44 : 
				{
					{ responseProto = new CLPFDfdL_MailArriveNtf(); } 
				} 
				break;
				// Ids 45 through 92 all build CLPFDfdL_Guild types, the longest unbroken run in
				// the table. Most entries are request and acknowledgement pairs, with
				// notifications at 59, 60, 69 and 92.
				case 45 : 
				{
					{ responseProto = new CLPFDfdL_GuildCreateReq(); } 
				} 
				break;
				case 46 : 
				{
					{ responseProto = new CLPFDfdL_GuildCreateAck(); } 
				} 
				break;
				case 47 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRecommendListReq(); } 
				} 
				break;
				case 48 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRecommendListAck(); } 
				} 
				break;
				case 49 : 
				{
					{ responseProto = new CLPFDfdL_GuildSearchReq(); } 
				} 
				break;
				case 50 : 
				{
					{ responseProto = new CLPFDfdL_GuildSearchAck(); } 
				} 
				break;
				case 51 : 
				{
					{ responseProto = new CLPFDfdL_GuildQuickJoinReq(); } 
				} 
				break;
				case 52 : 
				{
					{ responseProto = new CLPFDfdL_GuildQuickJoinAck(); } 
				} 
				break;
				case 53 : 
				{
					{ responseProto = new CLPFDfdL_GuildJoinReq(); } 
				} 
				break;
				case 54 : 
				{
					{ responseProto = new CLPFDfdL_GuildJoinAck(); } 
				} 
				break;
				case 55 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryJoinListReq(); } 
				} 
				break;
				case 56 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryJoinListAck(); } 
				} 
				break;
				case 57 : 
				{
					{ responseProto = new CLPFDfdL_GuildHandleJoinReq(); } 
				} 
				break;
				case 58 : 
				{
					{ responseProto = new CLPFDfdL_GuildHandleJoinAck(); } 
				} 
				break;
				// Ids 59 and 60 are two notification types back to back,
				// CLPFDfdL_GuildJoinResponseNtf and CLPFDfdL_GuildNewJoinRequestNtf. They sit
				// between the CLPFDfdL_GuildHandleJoin pair at 57 and 58 and the
				// CLPFDfdL_GuildQueryInfo pair at 61 and 62.
				case 59 : 
				{
					{ responseProto = new CLPFDfdL_GuildJoinResponseNtf(); } 
				} 
				break;
				case 60 : 
				{
					{ responseProto = new CLPFDfdL_GuildNewJoinRequestNtf(); } 
				} 
				break;
				case 61 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryInfoReq(); } 
				} 
				break;
				case 62 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryInfoAck(); } 
				} 
				break;
				case 63 : 
				{
					{ responseProto = new CLPFDfdL_GuildModifyInfoReq(); } 
				} 
				break;
				case 64 : 
				{
					{ responseProto = new CLPFDfdL_GuildModifyInfoAck(); } 
				} 
				break;
				case 65 : 
				{
					{ responseProto = new CLPFDfdL_GuildModifyMemberJobReq(); } 
				} 
				break;
				case 66 : 
				{
					{ responseProto = new CLPFDfdL_GuildModifyMemberJobAck(); } 
				} 
				break;
				case 67 : 
				{
					{ responseProto = new CLPFDfdL_GuildKickMemberReq(); } 
				} 
				break;
				case 68 : 
				{
					{ responseProto = new CLPFDfdL_GuildKickMemberAck(); } 
				} 
				break;
				// Id 69, CLPFDfdL_GuildKickMemberNtf, follows the kick request and acknowledgement
				// at 67 and 68, so the guild pairs after it start on an even id again at 70.
				case 69 : 
				{
					{ responseProto = new CLPFDfdL_GuildKickMemberNtf(); } 
				} 
				break;
				case 70 : 
				{
					{ responseProto = new CLPFDfdL_GuildExitReq(); } 
				} 
				break;
				case 71 : 
				{
					{ responseProto = new CLPFDfdL_GuildExitAck(); } 
				} 
				break;
				case 72 : 
				{
					{ responseProto = new CLPFDfdL_GuildUpgradeReq(); } 
				} 
				break;
				case 73 : 
				{
					{ responseProto = new CLPFDfdL_GuildUpgradeAck(); } 
				} 
				break;
				case 74 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryWelfareReq(); } 
				} 
				break;
				case 75 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryWelfareAck(); } 
				} 
				break;
				case 76 : 
				{
					{ responseProto = new CLPFDfdL_GuildFetchWelfareReq(); } 
				} 
				break;
				case 77 : 
				{
					{ responseProto = new CLPFDfdL_GuildFetchWelfareAck(); } 
				} 
				break;
				// Ids 78 to 83 build three guild pairs in a row: CLPFDfdL_GuildQueryRedPacketInfo,
				// CLPFDfdL_GuildQueryRedPacketRank and CLPFDfdL_GuildActRedPacket.
				case 78 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRedPacketInfoReq(); } 
				} 
				break;
				case 79 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRedPacketInfoAck(); } 
				} 
				break;
				case 80 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRedPacketRankReq(); } 
				} 
				break;
				case 81 : 
				{
					{ responseProto = new CLPFDfdL_GuildQueryRedPacketRankAck(); } 
				} 
				break;
				case 82 : 
				{
					{ responseProto = new CLPFDfdL_GuildActRedPacketReq(); } 
				} 
				break;
				case 83 : 
				{
					{ responseProto = new CLPFDfdL_GuildActRedPacketAck(); } 
				} 
				break;
				// Ids 84 to 92 build the CLPFDfdL_GuildBag types: four pairs, then
				// CLPFDfdL_GuildBagFetchItemNtf at 92, which closes the guild range.
				case 84 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagQueryInfoReq(); } 
				} 
				break;
				case 85 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagQueryInfoAck(); } 
				} 
				break;
				case 86 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagQueryLogReq(); } 
				} 
				break;
				case 87 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagQueryLogAck(); } 
				} 
				break;
				case 88 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagStoreItemReq(); } 
				} 
				break;
				case 89 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagStoreItemAck(); } 
				} 
				break;
				case 90 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagFetchItemReq(); } 
				} 
				break;
				case 91 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagFetchItemAck(); } 
				} 
				break;
				case 92 : 
				{
					{ responseProto = new CLPFDfdL_GuildBagFetchItemNtf(); } 
				} 
				break;
				// Id 93 builds CLPFDfdL_MessageBroadcastNtf, a single notification between the
				// guild range and the task range.
				case 93 : 
				{
					{ responseProto = new CLPFDfdL_MessageBroadcastNtf(); } 
				} 
				break;
				// Ids 94 to 103 build the CLPFDfdL_Task types as five request and acknowledgement
				// pairs, with the request on the even id of each pair.
				case 94 : 
				{
					{ responseProto = new CLPFDfdL_TaskQueryReq(); } 
				} 
				break;
				case 95 : 
				{
					{ responseProto = new CLPFDfdL_TaskQueryAck(); } 
				} 
				break;
				case 96 : 
				{
					{ responseProto = new CLPFDfdL_TaskFetchTaskRewardsReq(); } 
				} 
				break;
				case 97 : 
				{
					{ responseProto = new CLPFDfdL_TaskFetchTaskRewardsAck(); } 
				} 
				break;
				case 98 : 
				{
					{ responseProto = new CLPFDfdL_TaskFetchActiveRewardsReq(); } 
				} 
				break;
				case 99 : 
				{
					{ responseProto = new CLPFDfdL_TaskFetchActiveRewardsAck(); } 
				} 
				break;
				case 100 : 
				{
					{ responseProto = new CLPFDfdL_TaskAchieveQueryInfoReq(); } 
				} 
				break;
				case 101 : 
				{
					{ responseProto = new CLPFDfdL_TaskAchieveQueryInfoAck(); } 
				} 
				break;
				case 102 : 
				{
					{ responseProto = new CLPFDfdL_TaskAchieveFetchRewardReq(); } 
				} 
				break;
				case 103 : 
				{
					{ responseProto = new CLPFDfdL_TaskAchieveFetchRewardAck(); } 
				} 
				break;
				// Ids 104 to 107 build the CLPFDfdL_MonthCardFetchReward and
				// CLPFDfdL_ReliefGoldFetch pairs.
				case 104 : 
				{
					{ responseProto = new CLPFDfdL_MonthCardFetchRewardReq(); } 
				} 
				break;
				case 105 : 
				{
					{ responseProto = new CLPFDfdL_MonthCardFetchRewardAck(); } 
				} 
				break;
				case 106 : 
				{
					{ responseProto = new CLPFDfdL_ReliefGoldFetchReq(); } 
				} 
				break;
				case 107 : 
				{
					{ responseProto = new CLPFDfdL_ReliefGoldFetchAck(); } 
				} 
				break;
				// Ids 108 to 115 build the four CLPFDfdL_ShakeNumber pairs. For example, protocol
				// bytes 6E 00 give 110 and select CLPFDfdL_ShakeNumberActReq.
				case 108 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberQueryInfoReq(); } 
				} 
				break;
				case 109 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberQueryInfoAck(); } 
				} 
				break;
				case 110 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberActReq(); } 
				} 
				break;
				case 111 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberActAck(); } 
				} 
				break;
				case 112 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberFetchRewardReq(); } 
				} 
				break;
				case 113 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberFetchRewardAck(); } 
				} 
				break;
				case 114 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberFetchBoxRewardReq(); } 
				} 
				break;
				case 115 : 
				{
					{ responseProto = new CLPFDfdL_ShakeNumberFetchBoxRewardAck(); } 
				} 
				break;
				// Ids 116 and 117 build the CLPFDfdL_RechargeDailyQuery pair. These are numbered
				// apart from the recharge types at 14 to 16, so related names do not imply
				// neighbouring ids.
				case 116 : 
				{
					{ responseProto = new CLPFDfdL_RechargeDailyQueryReq(); } 
				} 
				break;
				case 117 : 
				{
					{ responseProto = new CLPFDfdL_RechargeDailyQueryAck(); } 
				} 
				break;
				// Ids 118 to 125 build the four CLPFDfdL_WelfarePig pairs, each with the request
				// on the even id.
				case 118 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigQueryInfoReq(); } 
				} 
				break;
				case 119 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigQueryInfoAck(); } 
				} 
				break;
				case 120 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigFetchMaterialReq(); } 
				} 
				break;
				case 121 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigFetchMaterialAck(); } 
				} 
				break;
				case 122 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigBrokenReq(); } 
				} 
				break;
				case 123 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigBrokenAck(); } 
				} 
				break;
				case 124 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigSearchReq(); } 
				} 
				break;
				case 125 : 
				{
					{ responseProto = new CLPFDfdL_WelfarePigSearchAck(); } 
				} 
				break;
				// Ids 126 to 133 build two CLPFDfdL_InvestGun pairs and then two
				// CLPFDfdL_InvestCost pairs, a query pair followed by a fetch pair in each.
				case 126 : 
				{
					{ responseProto = new CLPFDfdL_InvestGunQueryInfoReq(); } 
				} 
				break;
				case 127 : 
				{
					{ responseProto = new CLPFDfdL_InvestGunQueryInfoAck(); } 
				} 
				break;
				case 128 : 
				{
					{ responseProto = new CLPFDfdL_InvestGunFetchRewardReq(); } 
				} 
				break;
				case 129 : 
				{
					{ responseProto = new CLPFDfdL_InvestGunFetchRewardAck(); } 
				} 
				break;
				case 130 : 
				{
					{ responseProto = new CLPFDfdL_InvestCostQueryInfoReq(); } 
				} 
				break;
				case 131 : 
				{
					{ responseProto = new CLPFDfdL_InvestCostQueryInfoAck(); } 
				} 
				break;
				case 132 : 
				{
					{ responseProto = new CLPFDfdL_InvestCostFetchRewardReq(); } 
				} 
				break;
				case 133 : 
				{
					{ responseProto = new CLPFDfdL_InvestCostFetchRewardAck(); } 
				} 
				break;
				// Ids 134 and 135 build the CLPFDfdL_FirstPackageFetch pair.
				case 134 : 
				{
					{ responseProto = new CLPFDfdL_FirstPackageFetchReq(); } 
				} 
				break;
				case 135 : 
				{
					{ responseProto = new CLPFDfdL_FirstPackageFetchAck(); } 
				} 
				break;
				// Ids 136 and 137 are standalone notifications, CLPFDfdL_AnnouncementChangedNtf
				// and CLPFDfdL_VipFillUpCurrencyNtf. No request type with a matching name appears
				// anywhere in the table.
				case 136 : 
				{
					{ responseProto = new CLPFDfdL_AnnouncementChangedNtf(); } 
				} 
				break;
				case 137 : 
				{
					{ responseProto = new CLPFDfdL_VipFillUpCurrencyNtf(); } 
				} 
				break;
				// Ids 138 to 143 build the three CLPFDfdL_RealGoods pairs: QueryAddress,
				// CreateOrder and QueryExchangeLog.
				case 138 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsQueryAddressReq(); } 
				} 
				break;
				case 139 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsQueryAddressAck(); } 
				} 
				break;
				case 140 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsCreateOrderReq(); } 
				} 
				break;
				case 141 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsCreateOrderAck(); } 
				} 
				break;
				case 142 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsQueryExchangeLogReq(); } 
				} 
				break;
				case 143 : 
				{
					{ responseProto = new CLPFDfdL_RealGoodsQueryExchangeLogAck(); } 
				} 
				break;
				// Ids 144 to 146 build the CLPFDfdL_GuideDataQuery pair and
				// CLPFDfdL_GuideDataActRpt. That is the only type in the table with an Rpt suffix,
				// and it is built and dispatched exactly like the others.
				case 144 : 
				{
					{ responseProto = new CLPFDfdL_GuideDataQueryReq(); } 
				} 
				break;
				case 145 : 
				{
					{ responseProto = new CLPFDfdL_GuideDataQueryAck(); } 
				} 
				break;
				case 146 : 
				{
					{ responseProto = new CLPFDfdL_GuideDataActRpt(); } 
				} 
				break;
				// Id 147 builds CLPFDfdL_ClientConfigPublishNtf, another notification with no
				// paired request.
				case 147 : 
				{
					{ responseProto = new CLPFDfdL_ClientConfigPublishNtf(); } 
				} 
				break;
				// Ids 148 to 151 build the CLPFDfdL_SubGamesOnlineCount and
				// CLPFDfdL_CdkeyFetchReward pairs.
				case 148 : 
				{
					{ responseProto = new CLPFDfdL_SubGamesOnlineCountReq(); } 
				} 
				break;
				case 149 : 
				{
					{ responseProto = new CLPFDfdL_SubGamesOnlineCountAck(); } 
				} 
				break;
				case 150 : 
				{
					{ responseProto = new CLPFDfdL_CdkeyFetchRewardReq(); } 
				} 
				break;
				case 151 : 
				{
					{ responseProto = new CLPFDfdL_CdkeyFetchRewardAck(); } 
				} 
				break;
				// Ids 152 to 163 build the six CLPFDfdL_Account pairs. The class names at 156 to
				// 159 carry the digits 1 and 2 as part of the name, so the hooks for those ids
				// carry them too.
				case 152 : 
				{
					{ responseProto = new CLPFDfdL_AccountBindStateReq(); } 
				} 
				break;
				case 153 : 
				{
					{ responseProto = new CLPFDfdL_AccountBindStateAck(); } 
				} 
				break;
				case 154 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneBindReq(); } 
				} 
				break;
				case 155 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneBindAck(); } 
				} 
				break;
				case 156 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneChange1Req(); } 
				} 
				break;
				case 157 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneChange1Ack(); } 
				} 
				break;
				case 158 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneChange2Req(); } 
				} 
				break;
				case 159 : 
				{
					{ responseProto = new CLPFDfdL_AccountPhoneChange2Ack(); } 
				} 
				break;
				case 160 : 
				{
					{ responseProto = new CLPFDfdL_AccountUniformBindReq(); } 
				} 
				break;
				case 161 : 
				{
					{ responseProto = new CLPFDfdL_AccountUniformBindAck(); } 
				} 
				break;
				case 162 : 
				{
					{ responseProto = new CLPFDfdL_AccountUniformUnbindReq(); } 
				} 
				break;
				case 163 : 
				{
					{ responseProto = new CLPFDfdL_AccountUniformUnbindAck(); } 
				} 
				break;
				// Ids 164 and 165 build the CLPFDfdL_PlayerNicknameQuery pair, which is separate
				// from the CLPFDfdL_ModifyNickname pair at 22 and 23.
				case 164 : 
				{
					{ responseProto = new CLPFDfdL_PlayerNicknameQueryReq(); } 
				} 
				break;
				case 165 : 
				{
					{ responseProto = new CLPFDfdL_PlayerNicknameQueryAck(); } 
				} 
				break;
				// Ids 166 to 173 build the four CLPFDfdL_BankPassword pairs, in the order Init,
				// Verify, Modify and Reset.
				case 166 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordInitReq(); } 
				} 
				break;
				case 167 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordInitAck(); } 
				} 
				break;
				case 168 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordVerifyReq(); } 
				} 
				break;
				case 169 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordVerifyAck(); } 
				} 
				break;
				case 170 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordModifyReq(); } 
				} 
				break;
				case 171 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordModifyAck(); } 
				} 
				break;
				case 172 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordResetReq(); } 
				} 
				break;
				case 173 : 
				{
					{ responseProto = new CLPFDfdL_BankPasswordResetAck(); } 
				} 
				break;
				// Ids 174 to 185 build the six CLPFDfdL_BankItem pairs, ending with the
				// CLPFDfdL_BankItemLogDetailQuery pair at 184 and 185.
				case 174 : 
				{
					{ responseProto = new CLPFDfdL_BankItemQueryReq(); } 
				} 
				break;
				case 175 : 
				{
					{ responseProto = new CLPFDfdL_BankItemQueryAck(); } 
				} 
				break;
				case 176 : 
				{
					{ responseProto = new CLPFDfdL_BankItemStoreReq(); } 
				} 
				break;
				case 177 : 
				{
					{ responseProto = new CLPFDfdL_BankItemStoreAck(); } 
				} 
				break;
				case 178 : 
				{
					{ responseProto = new CLPFDfdL_BankItemFetchReq(); } 
				} 
				break;
				case 179 : 
				{
					{ responseProto = new CLPFDfdL_BankItemFetchAck(); } 
				} 
				break;
				case 180 : 
				{
					{ responseProto = new CLPFDfdL_BankItemSendReq(); } 
				} 
				break;
				case 181 : 
				{
					{ responseProto = new CLPFDfdL_BankItemSendAck(); } 
				} 
				break;
				case 182 : 
				{
					{ responseProto = new CLPFDfdL_BankItemLogQueryReq(); } 
				} 
				break;
				case 183 : 
				{
					{ responseProto = new CLPFDfdL_BankItemLogQueryAck(); } 
				} 
				break;
				case 184 : 
				{
					{ responseProto = new CLPFDfdL_BankItemLogDetailQueryReq(); } 
				} 
				break;
				case 185 : 
				{
					{ responseProto = new CLPFDfdL_BankItemLogDetailQueryAck(); } 
				} 
				break;
				// Ids 186 to 193 build the four CLPFDfdL_Agent pairs.
				case 186 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryInfoReq(); } 
				} 
				break;
				case 187 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryInfoAck(); } 
				} 
				break;
				case 188 : 
				{
					{ responseProto = new CLPFDfdL_AgentQuerySubAccountAmountReq(); } 
				} 
				break;
				case 189 : 
				{
					{ responseProto = new CLPFDfdL_AgentQuerySubAccountAmountAck(); } 
				} 
				break;
				case 190 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryContributionListReq(); } 
				} 
				break;
				case 191 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryContributionListAck(); } 
				} 
				break;
				case 192 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryContributionUserReq(); } 
				} 
				break;
				case 193 : 
				{
					{ responseProto = new CLPFDfdL_AgentQueryContributionUserAck(); } 
				} 
				break;
				// Ids 194 and 195 build the CLPFDfdL_ContinuousRewardFetch pair.
				case 194 : 
				{
					{ responseProto = new CLPFDfdL_ContinuousRewardFetchReq(); } 
				} 
				break;
				case 195 : 
				{
					{ responseProto = new CLPFDfdL_ContinuousRewardFetchAck(); } 
				} 
				break;
				// Ids 196 to 199 build the CLPFDfdL_MailGift pairs. These are numbered far from
				// the CLPFDfdL_Mail range at 34 to 44, so a type cannot be found by its name
				// prefix alone; the id must be looked up.
				case 196 : 
				{
					{ responseProto = new CLPFDfdL_MailGiftSendReq(); } 
				} 
				break;
				case 197 : 
				{
					{ responseProto = new CLPFDfdL_MailGiftSendAck(); } 
				} 
				break;
				case 198 : 
				{
					{ responseProto = new CLPFDfdL_MailGiftLogQueryReq(); } 
				} 
				break;
				case 199 : 
				{
					{ responseProto = new CLPFDfdL_MailGiftLogQueryAck(); } 
				} 
				break;
				// Ids 200 to 203 build the CLPFDfdL_LastGameQuery and CLPFDfdL_RankRewardFetch
				// pairs.
				case 200 : 
				{
					{ responseProto = new CLPFDfdL_LastGameQueryReq(); } 
				} 
				break;
				case 201 : 
				{
					{ responseProto = new CLPFDfdL_LastGameQueryAck(); } 
				} 
				break;
				case 202 : 
				{
					{ responseProto = new CLPFDfdL_RankRewardFetchReq(); } 
				} 
				break;
				case 203 : 
				{
					{ responseProto = new CLPFDfdL_RankRewardFetchAck(); } 
				} 
				break;
				// Id 204, CLPFDfdL_PlayAdsReq, is the highest id handled, and no acknowledgement
				// type follows it. Adding id 205 needs a case here, a matching case in the
				// dispatch switch and a new onRecv_ hook.
				case 204 : 
				{
					{ responseProto = new CLPFDfdL_PlayAdsReq(); } 
				} 
				break;

				// Any protocol id above 204 lands here. The method returns false with
				// responseProto still null and the four header bytes already consumed, and neither
				// listener is told. For example, bytes 02 00 CD 00 give id 205 and end here.
				default:
				return false;

			}
			// Reads the message body from the same reader, starting right after the four header
			// bytes; the message class decides how many bytes it takes. responseProto already
			// refers to the object, so if fromBinary throws, the caller's variable still holds the
			// partly filled object as the exception leaves this method.
			responseProto.fromBinary(br);
			if (responseProto == null)
				return false;

			// Dispatches on the same id as the construction switch, so each case here must name
			// the class built for that id above. The as cast yields null if the two switches ever
			// disagree, and the hook would then receive null. Both listeners run only after
			// fromBinary has returned.
			switch(nProtocolID)
			{
				// Each case follows one order: the generic reactor first, with the object typed as
				// INetProtocol, then the typed hook on this class. A reactor therefore sees every
				// message, including those whose hook no subclass has overridden.
				case 0 : 
				{
					{
						// The reactor is optional on each call. Passing null skips only the
						// generic callback; the typed hook below still runs.
						if (reactor != null)
						{
							// The reactor is given the object before the typed hook runs, so
							// anything the reactor does with it has happened by the time the hook
							// is called.
							reactor.onRecvMsg(responseProto);
						}
						// The as cast narrows the INetProtocol back to the class built for id 0,
						// so the hook receives its typed parameter without a separate lookup.
						onRecv_CLPFDfdL_LogoutReq( responseProto as CLPFDfdL_LogoutReq );
					}	
				} 
				break;
				// Ids 1 and 2 reach onRecv_CLPFDfdL_ResSyncNtf and onRecv_CLPFDfdL_ResChangedNtf
				// after the reactor call. In each case the hook name is the class name with
				// onRecv_ in front.
				case 1 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ResSyncNtf( responseProto as CLPFDfdL_ResSyncNtf );
					}	
				} 
				break;
				case 2 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ResChangedNtf( responseProto as CLPFDfdL_ResChangedNtf );
					}	
				} 
				break;
				// Ids 3 to 9 reach the item hooks. Id 7 reaches onRecv_CLPFDfdL_ItemCountChangeNtf
				// between the use pair and the buy pair, matching its place in the construction
				// switch.
				case 3 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemGetListReq( responseProto as CLPFDfdL_ItemGetListReq );
					}	
				} 
				break;
				case 4 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemGetListAck( responseProto as CLPFDfdL_ItemGetListAck );
					}	
				} 
				break;
				case 5 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemUseReq( responseProto as CLPFDfdL_ItemUseReq );
					}	
				} 
				break;
				case 6 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemUseAck( responseProto as CLPFDfdL_ItemUseAck );
					}	
				} 
				break;
				case 7 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemCountChangeNtf( responseProto as CLPFDfdL_ItemCountChangeNtf );
					}	
				} 
				break;
				case 8 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemBuyReq( responseProto as CLPFDfdL_ItemBuyReq );
					}	
				} 
				break;
				case 9 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ItemBuyAck( responseProto as CLPFDfdL_ItemBuyAck );
					}	
				} 
				break;
				// Ids 10 to 13 reach the shop hooks. A subclass that overrides only
				// onRecv_CLPFDfdL_ShopBuyAck still has the other three ids decoded and passed to
				// the reactor; the empty default hooks then do nothing with them.
				case 10 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShopQueryBuyCountReq( responseProto as CLPFDfdL_ShopQueryBuyCountReq );
					}	
				} 
				break;
				case 11 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShopQueryBuyCountAck( responseProto as CLPFDfdL_ShopQueryBuyCountAck );
					}	
				} 
				break;
				case 12 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShopBuyReq( responseProto as CLPFDfdL_ShopBuyReq );
					}	
				} 
				break;
				case 13 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShopBuyAck( responseProto as CLPFDfdL_ShopBuyAck );
					}	
				} 
				break;
				// Ids 14 to 16 reach the recharge hooks. For id 16 the reactor sees the
				// CLPFDfdL_RechargeSuccessNtf object before onRecv_CLPFDfdL_RechargeSuccessNtf
				// runs.
				case 14 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RechargeReq( responseProto as CLPFDfdL_RechargeReq );
					}	
				} 
				break;
				case 15 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RechargeAck( responseProto as CLPFDfdL_RechargeAck );
					}	
				} 
				break;
				case 16 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RechargeSuccessNtf( responseProto as CLPFDfdL_RechargeSuccessNtf );
					}	
				} 
				break;
				// Ids 17 and 18 reach the rank list hooks. As a trace, bytes 02 00 12 00 give id
				// 18, which is built as CLPFDfdL_GetRankListAck and reaches
				// onRecv_CLPFDfdL_GetRankListAck.
				case 17 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GetRankListReq( responseProto as CLPFDfdL_GetRankListReq );
					}	
				} 
				break;
				case 18 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GetRankListAck( responseProto as CLPFDfdL_GetRankListAck );
					}	
				} 
				break;
				// Ids 19 to 21 reach three notification hooks in a row. Each is guarded by the
				// same null check on the reactor as every other case.
				case 19 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_LevelExpChangedNtf( responseProto as CLPFDfdL_LevelExpChangedNtf );
					}	
				} 
				break;
				case 20 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_LevelUpNtf( responseProto as CLPFDfdL_LevelUpNtf );
					}	
				} 
				break;
				case 21 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_VipExpChangedNtf( responseProto as CLPFDfdL_VipExpChangedNtf );
					}	
				} 
				break;
				// Ids 22 to 25 reach the nickname and head modification hooks, request hook first
				// in each pair.
				case 22 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ModifyNicknameReq( responseProto as CLPFDfdL_ModifyNicknameReq );
					}	
				} 
				break;
				case 23 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ModifyNicknameAck( responseProto as CLPFDfdL_ModifyNicknameAck );
					}	
				} 
				break;
				case 24 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ModifyHeadReq( responseProto as CLPFDfdL_ModifyHeadReq );
					}	
				} 
				break;
				case 25 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ModifyHeadAck( responseProto as CLPFDfdL_ModifyHeadAck );
					}	
				} 
				break;
				// Ids 26 to 33 reach the sign and VIP wheel hooks: four pairs in the same order as
				// the construction switch.
				case 26 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_QuerySignReq( responseProto as CLPFDfdL_QuerySignReq );
					}	
				} 
				break;
				case 27 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_QuerySignAck( responseProto as CLPFDfdL_QuerySignAck );
					}	
				} 
				break;
				case 28 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ActSignReq( responseProto as CLPFDfdL_ActSignReq );
					}	
				} 
				break;
				case 29 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ActSignAck( responseProto as CLPFDfdL_ActSignAck );
					}	
				} 
				break;
				case 30 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_QueryVipWheelReq( responseProto as CLPFDfdL_QueryVipWheelReq );
					}	
				} 
				break;
				case 31 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_QueryVipWheelAck( responseProto as CLPFDfdL_QueryVipWheelAck );
					}	
				} 
				break;
				case 32 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ActVipWheelReq( responseProto as CLPFDfdL_ActVipWheelReq );
					}	
				} 
				break;
				case 33 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ActVipWheelAck( responseProto as CLPFDfdL_ActVipWheelAck );
					}	
				} 
				break;
				// Ids 34 to 44 reach the mail hooks. Id 44, onRecv_CLPFDfdL_MailArriveNtf, is the
				// only notification in that run.
				case 34 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailQueryAllIdsReq( responseProto as CLPFDfdL_MailQueryAllIdsReq );
					}	
				} 
				break;
				case 35 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailQueryAllIdsAck( responseProto as CLPFDfdL_MailQueryAllIdsAck );
					}	
				} 
				break;
				case 36 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailBatchQueryContentReq( responseProto as CLPFDfdL_MailBatchQueryContentReq );
					}	
				} 
				break;
				case 37 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailBatchQueryContentAck( responseProto as CLPFDfdL_MailBatchQueryContentAck );
					}	
				} 
				break;
				case 38 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailAccessReq( responseProto as CLPFDfdL_MailAccessReq );
					}	
				} 
				break;
				case 39 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailAccessAck( responseProto as CLPFDfdL_MailAccessAck );
					}	
				} 
				break;
				case 40 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailFetchItemReq( responseProto as CLPFDfdL_MailFetchItemReq );
					}	
				} 
				break;
				case 41 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailFetchItemAck( responseProto as CLPFDfdL_MailFetchItemAck );
					}	
				} 
				break;
				case 42 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailRemoveReq( responseProto as CLPFDfdL_MailRemoveReq );
					}	
				} 
				break;
				case 43 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailRemoveAck( responseProto as CLPFDfdL_MailRemoveAck );
					}	
				} 
				break;
				case 44 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailArriveNtf( responseProto as CLPFDfdL_MailArriveNtf );
					}	
				} 
				break;
				// Ids 45 through 92 reach the guild hooks, 48 cases that differ only in class and
				// hook name. Editing one guild case here needs the matching change in the
				// construction switch at the same id.
				case 45 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildCreateReq( responseProto as CLPFDfdL_GuildCreateReq );
					}	
				} 
				break;
				case 46 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildCreateAck( responseProto as CLPFDfdL_GuildCreateAck );
					}	
				} 
				break;
				case 47 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRecommendListReq( responseProto as CLPFDfdL_GuildQueryRecommendListReq );
					}	
				} 
				break;
				case 48 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRecommendListAck( responseProto as CLPFDfdL_GuildQueryRecommendListAck );
					}	
				} 
				break;
				case 49 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildSearchReq( responseProto as CLPFDfdL_GuildSearchReq );
					}	
				} 
				break;
				case 50 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildSearchAck( responseProto as CLPFDfdL_GuildSearchAck );
					}	
				} 
				break;
				case 51 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQuickJoinReq( responseProto as CLPFDfdL_GuildQuickJoinReq );
					}	
				} 
				break;
				case 52 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQuickJoinAck( responseProto as CLPFDfdL_GuildQuickJoinAck );
					}	
				} 
				break;
				case 53 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildJoinReq( responseProto as CLPFDfdL_GuildJoinReq );
					}	
				} 
				break;
				case 54 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildJoinAck( responseProto as CLPFDfdL_GuildJoinAck );
					}	
				} 
				break;
				case 55 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryJoinListReq( responseProto as CLPFDfdL_GuildQueryJoinListReq );
					}	
				} 
				break;
				case 56 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryJoinListAck( responseProto as CLPFDfdL_GuildQueryJoinListAck );
					}	
				} 
				break;
				case 57 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildHandleJoinReq( responseProto as CLPFDfdL_GuildHandleJoinReq );
					}	
				} 
				break;
				case 58 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildHandleJoinAck( responseProto as CLPFDfdL_GuildHandleJoinAck );
					}	
				} 
				break;
				// Ids 59 and 60 reach the two guild notification hooks, which sit between the
				// join-handling hooks and the info query hooks.
				case 59 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildJoinResponseNtf( responseProto as CLPFDfdL_GuildJoinResponseNtf );
					}	
				} 
				break;
				case 60 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildNewJoinRequestNtf( responseProto as CLPFDfdL_GuildNewJoinRequestNtf );
					}	
				} 
				break;
				case 61 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryInfoReq( responseProto as CLPFDfdL_GuildQueryInfoReq );
					}	
				} 
				break;
				case 62 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryInfoAck( responseProto as CLPFDfdL_GuildQueryInfoAck );
					}	
				} 
				break;
				case 63 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildModifyInfoReq( responseProto as CLPFDfdL_GuildModifyInfoReq );
					}	
				} 
				break;
				case 64 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildModifyInfoAck( responseProto as CLPFDfdL_GuildModifyInfoAck );
					}	
				} 
				break;
				case 65 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildModifyMemberJobReq( responseProto as CLPFDfdL_GuildModifyMemberJobReq );
					}	
				} 
				break;
				case 66 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildModifyMemberJobAck( responseProto as CLPFDfdL_GuildModifyMemberJobAck );
					}	
				} 
				break;
				case 67 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildKickMemberReq( responseProto as CLPFDfdL_GuildKickMemberReq );
					}	
				} 
				break;
				case 68 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildKickMemberAck( responseProto as CLPFDfdL_GuildKickMemberAck );
					}	
				} 
				break;
				// Id 69 reaches onRecv_CLPFDfdL_GuildKickMemberNtf, right after the kick request
				// and acknowledgement hooks at 67 and 68.
				case 69 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildKickMemberNtf( responseProto as CLPFDfdL_GuildKickMemberNtf );
					}	
				} 
				break;
				case 70 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildExitReq( responseProto as CLPFDfdL_GuildExitReq );
					}	
				} 
				break;
				case 71 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildExitAck( responseProto as CLPFDfdL_GuildExitAck );
					}	
				} 
				break;
				case 72 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildUpgradeReq( responseProto as CLPFDfdL_GuildUpgradeReq );
					}	
				} 
				break;
				case 73 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildUpgradeAck( responseProto as CLPFDfdL_GuildUpgradeAck );
					}	
				} 
				break;
				case 74 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryWelfareReq( responseProto as CLPFDfdL_GuildQueryWelfareReq );
					}	
				} 
				break;
				case 75 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryWelfareAck( responseProto as CLPFDfdL_GuildQueryWelfareAck );
					}	
				} 
				break;
				case 76 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildFetchWelfareReq( responseProto as CLPFDfdL_GuildFetchWelfareReq );
					}	
				} 
				break;
				case 77 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildFetchWelfareAck( responseProto as CLPFDfdL_GuildFetchWelfareAck );
					}	
				} 
				break;
				// Ids 78 to 83 reach the guild red packet hooks: info query, rank query and act,
				// each as a request and acknowledgement pair.
				case 78 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRedPacketInfoReq( responseProto as CLPFDfdL_GuildQueryRedPacketInfoReq );
					}	
				} 
				break;
				case 79 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRedPacketInfoAck( responseProto as CLPFDfdL_GuildQueryRedPacketInfoAck );
					}	
				} 
				break;
				case 80 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRedPacketRankReq( responseProto as CLPFDfdL_GuildQueryRedPacketRankReq );
					}	
				} 
				break;
				case 81 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildQueryRedPacketRankAck( responseProto as CLPFDfdL_GuildQueryRedPacketRankAck );
					}	
				} 
				break;
				case 82 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildActRedPacketReq( responseProto as CLPFDfdL_GuildActRedPacketReq );
					}	
				} 
				break;
				case 83 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildActRedPacketAck( responseProto as CLPFDfdL_GuildActRedPacketAck );
					}	
				} 
				break;
				// Ids 84 to 92 reach the guild bag hooks. Id 92 is the last guild case.
				case 84 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagQueryInfoReq( responseProto as CLPFDfdL_GuildBagQueryInfoReq );
					}	
				} 
				break;
				case 85 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagQueryInfoAck( responseProto as CLPFDfdL_GuildBagQueryInfoAck );
					}	
				} 
				break;
				case 86 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagQueryLogReq( responseProto as CLPFDfdL_GuildBagQueryLogReq );
					}	
				} 
				break;
				case 87 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagQueryLogAck( responseProto as CLPFDfdL_GuildBagQueryLogAck );
					}	
				} 
				break;
				case 88 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagStoreItemReq( responseProto as CLPFDfdL_GuildBagStoreItemReq );
					}	
				} 
				break;
				case 89 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagStoreItemAck( responseProto as CLPFDfdL_GuildBagStoreItemAck );
					}	
				} 
				break;
				case 90 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagFetchItemReq( responseProto as CLPFDfdL_GuildBagFetchItemReq );
					}	
				} 
				break;
				case 91 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagFetchItemAck( responseProto as CLPFDfdL_GuildBagFetchItemAck );
					}	
				} 
				break;
				case 92 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuildBagFetchItemNtf( responseProto as CLPFDfdL_GuildBagFetchItemNtf );
					}	
				} 
				break;
				// Id 93 reaches onRecv_CLPFDfdL_MessageBroadcastNtf, the only case between the
				// guild run and the task run.
				case 93 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MessageBroadcastNtf( responseProto as CLPFDfdL_MessageBroadcastNtf );
					}	
				} 
				break;
				// Ids 94 to 103 reach the task hooks, five request and acknowledgement pairs.
				case 94 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskQueryReq( responseProto as CLPFDfdL_TaskQueryReq );
					}	
				} 
				break;
				case 95 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskQueryAck( responseProto as CLPFDfdL_TaskQueryAck );
					}	
				} 
				break;
				case 96 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskFetchTaskRewardsReq( responseProto as CLPFDfdL_TaskFetchTaskRewardsReq );
					}	
				} 
				break;
				case 97 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskFetchTaskRewardsAck( responseProto as CLPFDfdL_TaskFetchTaskRewardsAck );
					}	
				} 
				break;
				case 98 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskFetchActiveRewardsReq( responseProto as CLPFDfdL_TaskFetchActiveRewardsReq );
					}	
				} 
				break;
				case 99 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskFetchActiveRewardsAck( responseProto as CLPFDfdL_TaskFetchActiveRewardsAck );
					}	
				} 
				break;
				case 100 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskAchieveQueryInfoReq( responseProto as CLPFDfdL_TaskAchieveQueryInfoReq );
					}	
				} 
				break;
				case 101 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskAchieveQueryInfoAck( responseProto as CLPFDfdL_TaskAchieveQueryInfoAck );
					}	
				} 
				break;
				case 102 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskAchieveFetchRewardReq( responseProto as CLPFDfdL_TaskAchieveFetchRewardReq );
					}	
				} 
				break;
				case 103 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_TaskAchieveFetchRewardAck( responseProto as CLPFDfdL_TaskAchieveFetchRewardAck );
					}	
				} 
				break;
				// Ids 104 to 107 reach the month card and relief gold hooks.
				case 104 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MonthCardFetchRewardReq( responseProto as CLPFDfdL_MonthCardFetchRewardReq );
					}	
				} 
				break;
				case 105 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MonthCardFetchRewardAck( responseProto as CLPFDfdL_MonthCardFetchRewardAck );
					}	
				} 
				break;
				case 106 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ReliefGoldFetchReq( responseProto as CLPFDfdL_ReliefGoldFetchReq );
					}	
				} 
				break;
				case 107 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ReliefGoldFetchAck( responseProto as CLPFDfdL_ReliefGoldFetchAck );
					}	
				} 
				break;
				// Ids 108 to 115 reach the shake number hooks. For id 110 the reactor gets the
				// object first, then onRecv_CLPFDfdL_ShakeNumberActReq runs.
				case 108 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberQueryInfoReq( responseProto as CLPFDfdL_ShakeNumberQueryInfoReq );
					}	
				} 
				break;
				case 109 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberQueryInfoAck( responseProto as CLPFDfdL_ShakeNumberQueryInfoAck );
					}	
				} 
				break;
				case 110 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberActReq( responseProto as CLPFDfdL_ShakeNumberActReq );
					}	
				} 
				break;
				case 111 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberActAck( responseProto as CLPFDfdL_ShakeNumberActAck );
					}	
				} 
				break;
				case 112 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberFetchRewardReq( responseProto as CLPFDfdL_ShakeNumberFetchRewardReq );
					}	
				} 
				break;
				case 113 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberFetchRewardAck( responseProto as CLPFDfdL_ShakeNumberFetchRewardAck );
					}	
				} 
				break;
				case 114 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberFetchBoxRewardReq( responseProto as CLPFDfdL_ShakeNumberFetchBoxRewardReq );
					}	
				} 
				break;
				case 115 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ShakeNumberFetchBoxRewardAck( responseProto as CLPFDfdL_ShakeNumberFetchBoxRewardAck );
					}	
				} 
				break;
				// Ids 116 and 117 reach the daily recharge query hooks.
				case 116 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RechargeDailyQueryReq( responseProto as CLPFDfdL_RechargeDailyQueryReq );
					}	
				} 
				break;
				case 117 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RechargeDailyQueryAck( responseProto as CLPFDfdL_RechargeDailyQueryAck );
					}	
				} 
				break;
				// Ids 118 to 125 reach the welfare pig hooks.
				case 118 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigQueryInfoReq( responseProto as CLPFDfdL_WelfarePigQueryInfoReq );
					}	
				} 
				break;
				case 119 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigQueryInfoAck( responseProto as CLPFDfdL_WelfarePigQueryInfoAck );
					}	
				} 
				break;
				case 120 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigFetchMaterialReq( responseProto as CLPFDfdL_WelfarePigFetchMaterialReq );
					}	
				} 
				break;
				case 121 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigFetchMaterialAck( responseProto as CLPFDfdL_WelfarePigFetchMaterialAck );
					}	
				} 
				break;
				case 122 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigBrokenReq( responseProto as CLPFDfdL_WelfarePigBrokenReq );
					}	
				} 
				break;
				case 123 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigBrokenAck( responseProto as CLPFDfdL_WelfarePigBrokenAck );
					}	
				} 
				break;
				case 124 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigSearchReq( responseProto as CLPFDfdL_WelfarePigSearchReq );
					}	
				} 
				break;
				case 125 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_WelfarePigSearchAck( responseProto as CLPFDfdL_WelfarePigSearchAck );
					}	
				} 
				break;
				// Ids 126 to 133 reach the invest gun and invest cost hooks, four pairs in all.
				case 126 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestGunQueryInfoReq( responseProto as CLPFDfdL_InvestGunQueryInfoReq );
					}	
				} 
				break;
				case 127 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestGunQueryInfoAck( responseProto as CLPFDfdL_InvestGunQueryInfoAck );
					}	
				} 
				break;
				case 128 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestGunFetchRewardReq( responseProto as CLPFDfdL_InvestGunFetchRewardReq );
					}	
				} 
				break;
				case 129 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestGunFetchRewardAck( responseProto as CLPFDfdL_InvestGunFetchRewardAck );
					}	
				} 
				break;
				case 130 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestCostQueryInfoReq( responseProto as CLPFDfdL_InvestCostQueryInfoReq );
					}	
				} 
				break;
				case 131 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestCostQueryInfoAck( responseProto as CLPFDfdL_InvestCostQueryInfoAck );
					}	
				} 
				break;
				case 132 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestCostFetchRewardReq( responseProto as CLPFDfdL_InvestCostFetchRewardReq );
					}	
				} 
				break;
				case 133 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_InvestCostFetchRewardAck( responseProto as CLPFDfdL_InvestCostFetchRewardAck );
					}	
				} 
				break;
				// Ids 134 and 135 reach the first package hooks.
				case 134 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_FirstPackageFetchReq( responseProto as CLPFDfdL_FirstPackageFetchReq );
					}	
				} 
				break;
				case 135 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_FirstPackageFetchAck( responseProto as CLPFDfdL_FirstPackageFetchAck );
					}	
				} 
				break;
				// Ids 136 and 137 reach two standalone notification hooks, announcement changed
				// and VIP fill-up currency.
				case 136 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AnnouncementChangedNtf( responseProto as CLPFDfdL_AnnouncementChangedNtf );
					}	
				} 
				break;
				case 137 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_VipFillUpCurrencyNtf( responseProto as CLPFDfdL_VipFillUpCurrencyNtf );
					}	
				} 
				break;
				// Ids 138 to 143 reach the real goods hooks.
				case 138 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsQueryAddressReq( responseProto as CLPFDfdL_RealGoodsQueryAddressReq );
					}	
				} 
				break;
				case 139 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsQueryAddressAck( responseProto as CLPFDfdL_RealGoodsQueryAddressAck );
					}	
				} 
				break;
				case 140 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsCreateOrderReq( responseProto as CLPFDfdL_RealGoodsCreateOrderReq );
					}	
				} 
				break;
				case 141 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsCreateOrderAck( responseProto as CLPFDfdL_RealGoodsCreateOrderAck );
					}	
				} 
				break;
				case 142 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsQueryExchangeLogReq( responseProto as CLPFDfdL_RealGoodsQueryExchangeLogReq );
					}	
				} 
				break;
				case 143 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RealGoodsQueryExchangeLogAck( responseProto as CLPFDfdL_RealGoodsQueryExchangeLogAck );
					}	
				} 
				break;
				// Ids 144 to 146 reach the guide data hooks, including
				// onRecv_CLPFDfdL_GuideDataActRpt at 146.
				case 144 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuideDataQueryReq( responseProto as CLPFDfdL_GuideDataQueryReq );
					}	
				} 
				break;
				case 145 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuideDataQueryAck( responseProto as CLPFDfdL_GuideDataQueryAck );
					}	
				} 
				break;
				case 146 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_GuideDataActRpt( responseProto as CLPFDfdL_GuideDataActRpt );
					}	
				} 
				break;
				// Id 147 reaches onRecv_CLPFDfdL_ClientConfigPublishNtf.
				case 147 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ClientConfigPublishNtf( responseProto as CLPFDfdL_ClientConfigPublishNtf );
					}	
				} 
				break;
				// Ids 148 to 151 reach the sub-game online count and cdkey hooks.
				case 148 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_SubGamesOnlineCountReq( responseProto as CLPFDfdL_SubGamesOnlineCountReq );
					}	
				} 
				break;
				case 149 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_SubGamesOnlineCountAck( responseProto as CLPFDfdL_SubGamesOnlineCountAck );
					}	
				} 
				break;
				case 150 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_CdkeyFetchRewardReq( responseProto as CLPFDfdL_CdkeyFetchRewardReq );
					}	
				} 
				break;
				case 151 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_CdkeyFetchRewardAck( responseProto as CLPFDfdL_CdkeyFetchRewardAck );
					}	
				} 
				break;
				// Ids 152 to 163 reach the account hooks, six request and acknowledgement pairs.
				case 152 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountBindStateReq( responseProto as CLPFDfdL_AccountBindStateReq );
					}	
				} 
				break;
				case 153 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountBindStateAck( responseProto as CLPFDfdL_AccountBindStateAck );
					}	
				} 
				break;
				case 154 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneBindReq( responseProto as CLPFDfdL_AccountPhoneBindReq );
					}	
				} 
				break;
				case 155 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneBindAck( responseProto as CLPFDfdL_AccountPhoneBindAck );
					}	
				} 
				break;
				case 156 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneChange1Req( responseProto as CLPFDfdL_AccountPhoneChange1Req );
					}	
				} 
				break;
				case 157 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneChange1Ack( responseProto as CLPFDfdL_AccountPhoneChange1Ack );
					}	
				} 
				break;
				case 158 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneChange2Req( responseProto as CLPFDfdL_AccountPhoneChange2Req );
					}	
				} 
				break;
				case 159 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountPhoneChange2Ack( responseProto as CLPFDfdL_AccountPhoneChange2Ack );
					}	
				} 
				break;
				case 160 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountUniformBindReq( responseProto as CLPFDfdL_AccountUniformBindReq );
					}	
				} 
				break;
				case 161 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountUniformBindAck( responseProto as CLPFDfdL_AccountUniformBindAck );
					}	
				} 
				break;
				case 162 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountUniformUnbindReq( responseProto as CLPFDfdL_AccountUniformUnbindReq );
					}	
				} 
				break;
				case 163 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AccountUniformUnbindAck( responseProto as CLPFDfdL_AccountUniformUnbindAck );
					}	
				} 
				break;
				// Ids 164 and 165 reach the player nickname query hooks.
				case 164 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_PlayerNicknameQueryReq( responseProto as CLPFDfdL_PlayerNicknameQueryReq );
					}	
				} 
				break;
				case 165 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_PlayerNicknameQueryAck( responseProto as CLPFDfdL_PlayerNicknameQueryAck );
					}	
				} 
				break;
				// Ids 166 to 173 reach the bank password hooks.
				case 166 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordInitReq( responseProto as CLPFDfdL_BankPasswordInitReq );
					}	
				} 
				break;
				case 167 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordInitAck( responseProto as CLPFDfdL_BankPasswordInitAck );
					}	
				} 
				break;
				case 168 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordVerifyReq( responseProto as CLPFDfdL_BankPasswordVerifyReq );
					}	
				} 
				break;
				case 169 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordVerifyAck( responseProto as CLPFDfdL_BankPasswordVerifyAck );
					}	
				} 
				break;
				case 170 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordModifyReq( responseProto as CLPFDfdL_BankPasswordModifyReq );
					}	
				} 
				break;
				case 171 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordModifyAck( responseProto as CLPFDfdL_BankPasswordModifyAck );
					}	
				} 
				break;
				case 172 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordResetReq( responseProto as CLPFDfdL_BankPasswordResetReq );
					}	
				} 
				break;
				case 173 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankPasswordResetAck( responseProto as CLPFDfdL_BankPasswordResetAck );
					}	
				} 
				break;
				// Ids 174 to 185 reach the bank item hooks, six pairs ending with the log detail
				// query.
				case 174 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemQueryReq( responseProto as CLPFDfdL_BankItemQueryReq );
					}	
				} 
				break;
				case 175 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemQueryAck( responseProto as CLPFDfdL_BankItemQueryAck );
					}	
				} 
				break;
				case 176 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemStoreReq( responseProto as CLPFDfdL_BankItemStoreReq );
					}	
				} 
				break;
				case 177 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemStoreAck( responseProto as CLPFDfdL_BankItemStoreAck );
					}	
				} 
				break;
				case 178 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemFetchReq( responseProto as CLPFDfdL_BankItemFetchReq );
					}	
				} 
				break;
				case 179 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemFetchAck( responseProto as CLPFDfdL_BankItemFetchAck );
					}	
				} 
				break;
				case 180 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemSendReq( responseProto as CLPFDfdL_BankItemSendReq );
					}	
				} 
				break;
				case 181 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemSendAck( responseProto as CLPFDfdL_BankItemSendAck );
					}	
				} 
				break;
				case 182 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemLogQueryReq( responseProto as CLPFDfdL_BankItemLogQueryReq );
					}	
				} 
				break;
				case 183 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemLogQueryAck( responseProto as CLPFDfdL_BankItemLogQueryAck );
					}	
				} 
				break;
				case 184 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemLogDetailQueryReq( responseProto as CLPFDfdL_BankItemLogDetailQueryReq );
					}	
				} 
				break;
				case 185 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_BankItemLogDetailQueryAck( responseProto as CLPFDfdL_BankItemLogDetailQueryAck );
					}	
				} 
				break;
				// Ids 186 to 193 reach the agent hooks.
				case 186 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryInfoReq( responseProto as CLPFDfdL_AgentQueryInfoReq );
					}	
				} 
				break;
				case 187 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryInfoAck( responseProto as CLPFDfdL_AgentQueryInfoAck );
					}	
				} 
				break;
				case 188 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQuerySubAccountAmountReq( responseProto as CLPFDfdL_AgentQuerySubAccountAmountReq );
					}	
				} 
				break;
				case 189 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQuerySubAccountAmountAck( responseProto as CLPFDfdL_AgentQuerySubAccountAmountAck );
					}	
				} 
				break;
				case 190 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryContributionListReq( responseProto as CLPFDfdL_AgentQueryContributionListReq );
					}	
				} 
				break;
				case 191 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryContributionListAck( responseProto as CLPFDfdL_AgentQueryContributionListAck );
					}	
				} 
				break;
				case 192 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryContributionUserReq( responseProto as CLPFDfdL_AgentQueryContributionUserReq );
					}	
				} 
				break;
				case 193 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_AgentQueryContributionUserAck( responseProto as CLPFDfdL_AgentQueryContributionUserAck );
					}	
				} 
				break;
				// Ids 194 to 199 reach the continuous reward and mail gift hooks.
				case 194 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ContinuousRewardFetchReq( responseProto as CLPFDfdL_ContinuousRewardFetchReq );
					}	
				} 
				break;
				case 195 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_ContinuousRewardFetchAck( responseProto as CLPFDfdL_ContinuousRewardFetchAck );
					}	
				} 
				break;
				case 196 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailGiftSendReq( responseProto as CLPFDfdL_MailGiftSendReq );
					}	
				} 
				break;
				case 197 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailGiftSendAck( responseProto as CLPFDfdL_MailGiftSendAck );
					}	
				} 
				break;
				case 198 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailGiftLogQueryReq( responseProto as CLPFDfdL_MailGiftLogQueryReq );
					}	
				} 
				break;
				case 199 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_MailGiftLogQueryAck( responseProto as CLPFDfdL_MailGiftLogQueryAck );
					}	
				} 
				break;
				// Ids 200 to 203 reach the last game and rank reward hooks.
				case 200 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_LastGameQueryReq( responseProto as CLPFDfdL_LastGameQueryReq );
					}	
				} 
				break;
				case 201 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_LastGameQueryAck( responseProto as CLPFDfdL_LastGameQueryAck );
					}	
				} 
				break;
				case 202 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RankRewardFetchReq( responseProto as CLPFDfdL_RankRewardFetchReq );
					}	
				} 
				break;
				case 203 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_RankRewardFetchAck( responseProto as CLPFDfdL_RankRewardFetchAck );
					}	
				} 
				break;
				// Id 204 reaches onRecv_CLPFDfdL_PlayAdsReq in the last case. A new id needs a
				// case here as well as in the construction switch, or it would be built but never
				// dispatched.
				case 204 : 
				{
					{
						if (reactor != null)
						{
							reactor.onRecvMsg(responseProto);
						}
						onRecv_CLPFDfdL_PlayAdsReq( responseProto as CLPFDfdL_PlayAdsReq );
					}	
				} 
				break;

				default:
					return false;
			}
			// True means the packet was for module 2, had a known id, was read by fromBinary and
			// was offered to both listeners. It does not show whether the reactor or any
			// overridden hook acted on the message.
			return true;
		}
		
		/// <summary>
		/// Default hooks: each is virtual with an empty body, so a subclass overrides only the
		/// messages it handles, and every other id still decodes and returns true. A hook runs
		/// synchronously inside processPackage, after reactor.onRecvMsg, with the object fromBinary
		/// has just read.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_LogoutReq( CLPFDfdL_LogoutReq proto) {}
		/// <summary>
		/// An override of the hooks for ids 1 and 2 need not call the base method, because the base
		/// bodies do nothing.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ResSyncNtf( CLPFDfdL_ResSyncNtf proto) {}
		public virtual void onRecv_CLPFDfdL_ResChangedNtf( CLPFDfdL_ResChangedNtf proto) {}
		/// <summary>
		/// Hooks for ids 3 to 9. An override receives the typed object, so it can read message
		/// fields without casting from INetProtocol.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ItemGetListReq( CLPFDfdL_ItemGetListReq proto) {}
		public virtual void onRecv_CLPFDfdL_ItemGetListAck( CLPFDfdL_ItemGetListAck proto) {}
		public virtual void onRecv_CLPFDfdL_ItemUseReq( CLPFDfdL_ItemUseReq proto) {}
		public virtual void onRecv_CLPFDfdL_ItemUseAck( CLPFDfdL_ItemUseAck proto) {}
		public virtual void onRecv_CLPFDfdL_ItemCountChangeNtf( CLPFDfdL_ItemCountChangeNtf proto) {}
		public virtual void onRecv_CLPFDfdL_ItemBuyReq( CLPFDfdL_ItemBuyReq proto) {}
		public virtual void onRecv_CLPFDfdL_ItemBuyAck( CLPFDfdL_ItemBuyAck proto) {}
		/// <summary>
		/// Hooks for ids 10 to 13. Renaming any hook here means renaming the matching call in the
		/// dispatch switch too, because that switch calls each hook by name.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ShopQueryBuyCountReq( CLPFDfdL_ShopQueryBuyCountReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShopQueryBuyCountAck( CLPFDfdL_ShopQueryBuyCountAck proto) {}
		public virtual void onRecv_CLPFDfdL_ShopBuyReq( CLPFDfdL_ShopBuyReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShopBuyAck( CLPFDfdL_ShopBuyAck proto) {}
		/// <summary>
		/// Hooks for ids 14 to 16. An id whose hook is left at the default still reaches the
		/// reactor, so a reactor alone can handle these messages without a subclass.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_RechargeReq( CLPFDfdL_RechargeReq proto) {}
		public virtual void onRecv_CLPFDfdL_RechargeAck( CLPFDfdL_RechargeAck proto) {}
		public virtual void onRecv_CLPFDfdL_RechargeSuccessNtf( CLPFDfdL_RechargeSuccessNtf proto) {}
		/// <summary>
		/// Hooks for ids 17 to 21. If an override throws, processPackage does not return true, and
		/// the reactor has already seen the message by then.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_GetRankListReq( CLPFDfdL_GetRankListReq proto) {}
		public virtual void onRecv_CLPFDfdL_GetRankListAck( CLPFDfdL_GetRankListAck proto) {}
		public virtual void onRecv_CLPFDfdL_LevelExpChangedNtf( CLPFDfdL_LevelExpChangedNtf proto) {}
		public virtual void onRecv_CLPFDfdL_LevelUpNtf( CLPFDfdL_LevelUpNtf proto) {}
		public virtual void onRecv_CLPFDfdL_VipExpChangedNtf( CLPFDfdL_VipExpChangedNtf proto) {}
		/// <summary>
		/// Hooks for ids 22 to 33, listed in id order like the rest, so each hook sits at the same
		/// position as its case in both switches.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ModifyNicknameReq( CLPFDfdL_ModifyNicknameReq proto) {}
		public virtual void onRecv_CLPFDfdL_ModifyNicknameAck( CLPFDfdL_ModifyNicknameAck proto) {}
		public virtual void onRecv_CLPFDfdL_ModifyHeadReq( CLPFDfdL_ModifyHeadReq proto) {}
		public virtual void onRecv_CLPFDfdL_ModifyHeadAck( CLPFDfdL_ModifyHeadAck proto) {}
		public virtual void onRecv_CLPFDfdL_QuerySignReq( CLPFDfdL_QuerySignReq proto) {}
		public virtual void onRecv_CLPFDfdL_QuerySignAck( CLPFDfdL_QuerySignAck proto) {}
		public virtual void onRecv_CLPFDfdL_ActSignReq( CLPFDfdL_ActSignReq proto) {}
		public virtual void onRecv_CLPFDfdL_ActSignAck( CLPFDfdL_ActSignAck proto) {}
		public virtual void onRecv_CLPFDfdL_QueryVipWheelReq( CLPFDfdL_QueryVipWheelReq proto) {}
		public virtual void onRecv_CLPFDfdL_QueryVipWheelAck( CLPFDfdL_QueryVipWheelAck proto) {}
		public virtual void onRecv_CLPFDfdL_ActVipWheelReq( CLPFDfdL_ActVipWheelReq proto) {}
		public virtual void onRecv_CLPFDfdL_ActVipWheelAck( CLPFDfdL_ActVipWheelAck proto) {}
		/// <summary>
		/// Hooks for ids 34 to 44; the hook for 44 receives the mail arrival notification, the only
		/// non-pair type in that run.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_MailQueryAllIdsReq( CLPFDfdL_MailQueryAllIdsReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailQueryAllIdsAck( CLPFDfdL_MailQueryAllIdsAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailBatchQueryContentReq( CLPFDfdL_MailBatchQueryContentReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailBatchQueryContentAck( CLPFDfdL_MailBatchQueryContentAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailAccessReq( CLPFDfdL_MailAccessReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailAccessAck( CLPFDfdL_MailAccessAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailFetchItemReq( CLPFDfdL_MailFetchItemReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailFetchItemAck( CLPFDfdL_MailFetchItemAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailRemoveReq( CLPFDfdL_MailRemoveReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailRemoveAck( CLPFDfdL_MailRemoveAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailArriveNtf( CLPFDfdL_MailArriveNtf proto) {}
		/// <summary>
		/// Hooks for ids 45 through 92, the guild range. Keeping them in id order makes it easy to
		/// check that this list and both switches hold the same 48 guild entries.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_GuildCreateReq( CLPFDfdL_GuildCreateReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildCreateAck( CLPFDfdL_GuildCreateAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRecommendListReq( CLPFDfdL_GuildQueryRecommendListReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRecommendListAck( CLPFDfdL_GuildQueryRecommendListAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildSearchReq( CLPFDfdL_GuildSearchReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildSearchAck( CLPFDfdL_GuildSearchAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQuickJoinReq( CLPFDfdL_GuildQuickJoinReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQuickJoinAck( CLPFDfdL_GuildQuickJoinAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildJoinReq( CLPFDfdL_GuildJoinReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildJoinAck( CLPFDfdL_GuildJoinAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryJoinListReq( CLPFDfdL_GuildQueryJoinListReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryJoinListAck( CLPFDfdL_GuildQueryJoinListAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildHandleJoinReq( CLPFDfdL_GuildHandleJoinReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildHandleJoinAck( CLPFDfdL_GuildHandleJoinAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildJoinResponseNtf( CLPFDfdL_GuildJoinResponseNtf proto) {}
		public virtual void onRecv_CLPFDfdL_GuildNewJoinRequestNtf( CLPFDfdL_GuildNewJoinRequestNtf proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryInfoReq( CLPFDfdL_GuildQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryInfoAck( CLPFDfdL_GuildQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildModifyInfoReq( CLPFDfdL_GuildModifyInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildModifyInfoAck( CLPFDfdL_GuildModifyInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildModifyMemberJobReq( CLPFDfdL_GuildModifyMemberJobReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildModifyMemberJobAck( CLPFDfdL_GuildModifyMemberJobAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildKickMemberReq( CLPFDfdL_GuildKickMemberReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildKickMemberAck( CLPFDfdL_GuildKickMemberAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildKickMemberNtf( CLPFDfdL_GuildKickMemberNtf proto) {}
		public virtual void onRecv_CLPFDfdL_GuildExitReq( CLPFDfdL_GuildExitReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildExitAck( CLPFDfdL_GuildExitAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildUpgradeReq( CLPFDfdL_GuildUpgradeReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildUpgradeAck( CLPFDfdL_GuildUpgradeAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryWelfareReq( CLPFDfdL_GuildQueryWelfareReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryWelfareAck( CLPFDfdL_GuildQueryWelfareAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildFetchWelfareReq( CLPFDfdL_GuildFetchWelfareReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildFetchWelfareAck( CLPFDfdL_GuildFetchWelfareAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRedPacketInfoReq( CLPFDfdL_GuildQueryRedPacketInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRedPacketInfoAck( CLPFDfdL_GuildQueryRedPacketInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRedPacketRankReq( CLPFDfdL_GuildQueryRedPacketRankReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildQueryRedPacketRankAck( CLPFDfdL_GuildQueryRedPacketRankAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildActRedPacketReq( CLPFDfdL_GuildActRedPacketReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildActRedPacketAck( CLPFDfdL_GuildActRedPacketAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagQueryInfoReq( CLPFDfdL_GuildBagQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagQueryInfoAck( CLPFDfdL_GuildBagQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagQueryLogReq( CLPFDfdL_GuildBagQueryLogReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagQueryLogAck( CLPFDfdL_GuildBagQueryLogAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagStoreItemReq( CLPFDfdL_GuildBagStoreItemReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagStoreItemAck( CLPFDfdL_GuildBagStoreItemAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagFetchItemReq( CLPFDfdL_GuildBagFetchItemReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagFetchItemAck( CLPFDfdL_GuildBagFetchItemAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuildBagFetchItemNtf( CLPFDfdL_GuildBagFetchItemNtf proto) {}
		/// <summary>
		/// Hook for id 93, the broadcast notification.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_MessageBroadcastNtf( CLPFDfdL_MessageBroadcastNtf proto) {}
		/// <summary>
		/// Hooks for ids 94 to 103, five request and acknowledgement pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_TaskQueryReq( CLPFDfdL_TaskQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_TaskQueryAck( CLPFDfdL_TaskQueryAck proto) {}
		public virtual void onRecv_CLPFDfdL_TaskFetchTaskRewardsReq( CLPFDfdL_TaskFetchTaskRewardsReq proto) {}
		public virtual void onRecv_CLPFDfdL_TaskFetchTaskRewardsAck( CLPFDfdL_TaskFetchTaskRewardsAck proto) {}
		public virtual void onRecv_CLPFDfdL_TaskFetchActiveRewardsReq( CLPFDfdL_TaskFetchActiveRewardsReq proto) {}
		public virtual void onRecv_CLPFDfdL_TaskFetchActiveRewardsAck( CLPFDfdL_TaskFetchActiveRewardsAck proto) {}
		public virtual void onRecv_CLPFDfdL_TaskAchieveQueryInfoReq( CLPFDfdL_TaskAchieveQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_TaskAchieveQueryInfoAck( CLPFDfdL_TaskAchieveQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_TaskAchieveFetchRewardReq( CLPFDfdL_TaskAchieveFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_TaskAchieveFetchRewardAck( CLPFDfdL_TaskAchieveFetchRewardAck proto) {}
		/// <summary>
		/// Hooks for ids 104 to 107.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_MonthCardFetchRewardReq( CLPFDfdL_MonthCardFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_MonthCardFetchRewardAck( CLPFDfdL_MonthCardFetchRewardAck proto) {}
		public virtual void onRecv_CLPFDfdL_ReliefGoldFetchReq( CLPFDfdL_ReliefGoldFetchReq proto) {}
		public virtual void onRecv_CLPFDfdL_ReliefGoldFetchAck( CLPFDfdL_ReliefGoldFetchAck proto) {}
		/// <summary>
		/// Hooks for ids 108 to 115, four shake number pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ShakeNumberQueryInfoReq( CLPFDfdL_ShakeNumberQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberQueryInfoAck( CLPFDfdL_ShakeNumberQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberActReq( CLPFDfdL_ShakeNumberActReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberActAck( CLPFDfdL_ShakeNumberActAck proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberFetchRewardReq( CLPFDfdL_ShakeNumberFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberFetchRewardAck( CLPFDfdL_ShakeNumberFetchRewardAck proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberFetchBoxRewardReq( CLPFDfdL_ShakeNumberFetchBoxRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_ShakeNumberFetchBoxRewardAck( CLPFDfdL_ShakeNumberFetchBoxRewardAck proto) {}
		/// <summary>
		/// Hooks for ids 116 and 117.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_RechargeDailyQueryReq( CLPFDfdL_RechargeDailyQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_RechargeDailyQueryAck( CLPFDfdL_RechargeDailyQueryAck proto) {}
		/// <summary>
		/// Hooks for ids 118 to 125, four welfare pig pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_WelfarePigQueryInfoReq( CLPFDfdL_WelfarePigQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigQueryInfoAck( CLPFDfdL_WelfarePigQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigFetchMaterialReq( CLPFDfdL_WelfarePigFetchMaterialReq proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigFetchMaterialAck( CLPFDfdL_WelfarePigFetchMaterialAck proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigBrokenReq( CLPFDfdL_WelfarePigBrokenReq proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigBrokenAck( CLPFDfdL_WelfarePigBrokenAck proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigSearchReq( CLPFDfdL_WelfarePigSearchReq proto) {}
		public virtual void onRecv_CLPFDfdL_WelfarePigSearchAck( CLPFDfdL_WelfarePigSearchAck proto) {}
		/// <summary>
		/// Hooks for ids 126 to 133, invest gun pairs first, then invest cost pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_InvestGunQueryInfoReq( CLPFDfdL_InvestGunQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_InvestGunQueryInfoAck( CLPFDfdL_InvestGunQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_InvestGunFetchRewardReq( CLPFDfdL_InvestGunFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_InvestGunFetchRewardAck( CLPFDfdL_InvestGunFetchRewardAck proto) {}
		public virtual void onRecv_CLPFDfdL_InvestCostQueryInfoReq( CLPFDfdL_InvestCostQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_InvestCostQueryInfoAck( CLPFDfdL_InvestCostQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_InvestCostFetchRewardReq( CLPFDfdL_InvestCostFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_InvestCostFetchRewardAck( CLPFDfdL_InvestCostFetchRewardAck proto) {}
		/// <summary>
		/// Hooks for ids 134 to 137: the first package pair, then two standalone notifications.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_FirstPackageFetchReq( CLPFDfdL_FirstPackageFetchReq proto) {}
		public virtual void onRecv_CLPFDfdL_FirstPackageFetchAck( CLPFDfdL_FirstPackageFetchAck proto) {}
		public virtual void onRecv_CLPFDfdL_AnnouncementChangedNtf( CLPFDfdL_AnnouncementChangedNtf proto) {}
		public virtual void onRecv_CLPFDfdL_VipFillUpCurrencyNtf( CLPFDfdL_VipFillUpCurrencyNtf proto) {}
		/// <summary>
		/// Hooks for ids 138 to 143, three real goods pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_RealGoodsQueryAddressReq( CLPFDfdL_RealGoodsQueryAddressReq proto) {}
		public virtual void onRecv_CLPFDfdL_RealGoodsQueryAddressAck( CLPFDfdL_RealGoodsQueryAddressAck proto) {}
		public virtual void onRecv_CLPFDfdL_RealGoodsCreateOrderReq( CLPFDfdL_RealGoodsCreateOrderReq proto) {}
		public virtual void onRecv_CLPFDfdL_RealGoodsCreateOrderAck( CLPFDfdL_RealGoodsCreateOrderAck proto) {}
		public virtual void onRecv_CLPFDfdL_RealGoodsQueryExchangeLogReq( CLPFDfdL_RealGoodsQueryExchangeLogReq proto) {}
		public virtual void onRecv_CLPFDfdL_RealGoodsQueryExchangeLogAck( CLPFDfdL_RealGoodsQueryExchangeLogAck proto) {}
		/// <summary>
		/// Hooks for ids 144 to 147, including the Rpt hook at 146 and the client config
		/// notification at 147.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_GuideDataQueryReq( CLPFDfdL_GuideDataQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_GuideDataQueryAck( CLPFDfdL_GuideDataQueryAck proto) {}
		public virtual void onRecv_CLPFDfdL_GuideDataActRpt( CLPFDfdL_GuideDataActRpt proto) {}
		public virtual void onRecv_CLPFDfdL_ClientConfigPublishNtf( CLPFDfdL_ClientConfigPublishNtf proto) {}
		/// <summary>
		/// Hooks for ids 148 to 151.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_SubGamesOnlineCountReq( CLPFDfdL_SubGamesOnlineCountReq proto) {}
		public virtual void onRecv_CLPFDfdL_SubGamesOnlineCountAck( CLPFDfdL_SubGamesOnlineCountAck proto) {}
		public virtual void onRecv_CLPFDfdL_CdkeyFetchRewardReq( CLPFDfdL_CdkeyFetchRewardReq proto) {}
		public virtual void onRecv_CLPFDfdL_CdkeyFetchRewardAck( CLPFDfdL_CdkeyFetchRewardAck proto) {}
		/// <summary>
		/// Hooks for ids 152 to 163, six account pairs, with the digits 1 and 2 kept from the class
		/// names.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_AccountBindStateReq( CLPFDfdL_AccountBindStateReq proto) {}
		public virtual void onRecv_CLPFDfdL_AccountBindStateAck( CLPFDfdL_AccountBindStateAck proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneBindReq( CLPFDfdL_AccountPhoneBindReq proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneBindAck( CLPFDfdL_AccountPhoneBindAck proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneChange1Req( CLPFDfdL_AccountPhoneChange1Req proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneChange1Ack( CLPFDfdL_AccountPhoneChange1Ack proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneChange2Req( CLPFDfdL_AccountPhoneChange2Req proto) {}
		public virtual void onRecv_CLPFDfdL_AccountPhoneChange2Ack( CLPFDfdL_AccountPhoneChange2Ack proto) {}
		public virtual void onRecv_CLPFDfdL_AccountUniformBindReq( CLPFDfdL_AccountUniformBindReq proto) {}
		public virtual void onRecv_CLPFDfdL_AccountUniformBindAck( CLPFDfdL_AccountUniformBindAck proto) {}
		public virtual void onRecv_CLPFDfdL_AccountUniformUnbindReq( CLPFDfdL_AccountUniformUnbindReq proto) {}
		public virtual void onRecv_CLPFDfdL_AccountUniformUnbindAck( CLPFDfdL_AccountUniformUnbindAck proto) {}
		/// <summary>
		/// Hooks for ids 164 and 165.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_PlayerNicknameQueryReq( CLPFDfdL_PlayerNicknameQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_PlayerNicknameQueryAck( CLPFDfdL_PlayerNicknameQueryAck proto) {}
		/// <summary>
		/// Hooks for ids 166 to 173, four bank password pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_BankPasswordInitReq( CLPFDfdL_BankPasswordInitReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordInitAck( CLPFDfdL_BankPasswordInitAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordVerifyReq( CLPFDfdL_BankPasswordVerifyReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordVerifyAck( CLPFDfdL_BankPasswordVerifyAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordModifyReq( CLPFDfdL_BankPasswordModifyReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordModifyAck( CLPFDfdL_BankPasswordModifyAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordResetReq( CLPFDfdL_BankPasswordResetReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankPasswordResetAck( CLPFDfdL_BankPasswordResetAck proto) {}
		/// <summary>
		/// Hooks for ids 174 to 185, six bank item pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_BankItemQueryReq( CLPFDfdL_BankItemQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemQueryAck( CLPFDfdL_BankItemQueryAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemStoreReq( CLPFDfdL_BankItemStoreReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemStoreAck( CLPFDfdL_BankItemStoreAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemFetchReq( CLPFDfdL_BankItemFetchReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemFetchAck( CLPFDfdL_BankItemFetchAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemSendReq( CLPFDfdL_BankItemSendReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemSendAck( CLPFDfdL_BankItemSendAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemLogQueryReq( CLPFDfdL_BankItemLogQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemLogQueryAck( CLPFDfdL_BankItemLogQueryAck proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemLogDetailQueryReq( CLPFDfdL_BankItemLogDetailQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_BankItemLogDetailQueryAck( CLPFDfdL_BankItemLogDetailQueryAck proto) {}
		/// <summary>
		/// Hooks for ids 186 to 193, four agent pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_AgentQueryInfoReq( CLPFDfdL_AgentQueryInfoReq proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQueryInfoAck( CLPFDfdL_AgentQueryInfoAck proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQuerySubAccountAmountReq( CLPFDfdL_AgentQuerySubAccountAmountReq proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQuerySubAccountAmountAck( CLPFDfdL_AgentQuerySubAccountAmountAck proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQueryContributionListReq( CLPFDfdL_AgentQueryContributionListReq proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQueryContributionListAck( CLPFDfdL_AgentQueryContributionListAck proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQueryContributionUserReq( CLPFDfdL_AgentQueryContributionUserReq proto) {}
		public virtual void onRecv_CLPFDfdL_AgentQueryContributionUserAck( CLPFDfdL_AgentQueryContributionUserAck proto) {}
		/// <summary>
		/// Hooks for ids 194 to 199, the continuous reward pair and then the two mail gift pairs.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_ContinuousRewardFetchReq( CLPFDfdL_ContinuousRewardFetchReq proto) {}
		public virtual void onRecv_CLPFDfdL_ContinuousRewardFetchAck( CLPFDfdL_ContinuousRewardFetchAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailGiftSendReq( CLPFDfdL_MailGiftSendReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailGiftSendAck( CLPFDfdL_MailGiftSendAck proto) {}
		public virtual void onRecv_CLPFDfdL_MailGiftLogQueryReq( CLPFDfdL_MailGiftLogQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_MailGiftLogQueryAck( CLPFDfdL_MailGiftLogQueryAck proto) {}
		/// <summary>
		/// Hooks for ids 200 to 203.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_LastGameQueryReq( CLPFDfdL_LastGameQueryReq proto) {}
		public virtual void onRecv_CLPFDfdL_LastGameQueryAck( CLPFDfdL_LastGameQueryAck proto) {}
		public virtual void onRecv_CLPFDfdL_RankRewardFetchReq( CLPFDfdL_RankRewardFetchReq proto) {}
		public virtual void onRecv_CLPFDfdL_RankRewardFetchAck( CLPFDfdL_RankRewardFetchAck proto) {}
		/// <summary>
		/// Hook for id 204, the last one. The list holds one hook per id from 0 to 204, 205 in all,
		/// which matches the number of id cases in each switch.
		/// </summary>
		public virtual void onRecv_CLPFDfdL_PlayAdsReq( CLPFDfdL_PlayAdsReq proto) {}
	}
}
