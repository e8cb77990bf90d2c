/*
 * Decodes one incoming binary message for a single logic channel and passes the decoded object to
 * two consumers. processPackage reads a two-byte channel number and rejects anything other than
 * 11. It then reads a second two-byte code, maps it through EGopherRoomProtoType to a concrete
 * message class, and fills that object from the remaining bytes. The object goes first to the
 * optional INetReactor, then to a per-type virtual onRecv_ method that does nothing here, and is
 * finally returned through the out parameter. The base class keeps no state between calls, so
 * subclasses only override the hooks they need.
 */
using System.IO;
using UnityEngine;

namespace DRAROZA
{
    /// <summary>
    /// Implements INetResponser as a dispatcher for the message codes of channel 11. A subclass
    /// that overrides selected onRecv_ hooks gets typed callbacks without touching the decoding
    /// switch, and every hook it leaves alone silently ignores its message.
    /// </summary>
    public class ClientGopherRoomResponserBase : INetResponser
    {
        /// <summary>
        /// Nothing to set up: the class declares no fields, so a derived class can rely on this
        /// parameterless constructor and needs no base arguments.
        /// </summary>
        public ClientGopherRoomResponserBase()
        {
        }

        /// <summary>
        /// Returns true only when the message is on channel 11 and its code matches a case;
        /// responseProto then holds the decoded object. br must be positioned at the first byte of
        /// the channel number, because the two header values are read before any payload and
        /// fromBinary continues from wherever the header left off. reactor may be null, in which
        /// case only the virtual hook sees the message.
        /// </summary>
        public bool processPackage(BinaryReader br, INetReactor reactor, out INetProtocol responseProto)
        {
            // C# requires the out parameter to be assigned on every path. Clearing it first means
            // both false returns (wrong channel and unknown code) hand back null rather than a
            // message.
            responseProto = null;

            // ReadUInt16 takes two little-endian bytes, so the bytes 0x0B 0x00 give 11 and pass
            // the check below. If fewer than two bytes remain, BinaryReader throws
            // EndOfStreamException and the call ends without a return value.
            var tLogicType = br.ReadUInt16();
            // Any other channel number makes this method decline the message. The two bytes just
            // read are not put back, so a caller that offers the same reader to another responser
            // must restore the stream position itself.
            if (tLogicType != 11)
            {
                return false;
            }

            // The second header value picks the message class. Casting an integer to an enum never
            // throws, even for a code with no named member; such codes reach the default branch
            // instead of a case.
            var tprotoIfcType = (EGopherRoomProtoType)br.ReadUInt16();
            // Every case repeats the same four steps, and their order matters: construct, decode,
            // notify the reactor, call the typed hook. Decoding must finish before either consumer
            // sees the object, or they would read the fields before fromBinary has set them.
            switch ((tprotoIfcType))
            {
                // Header and payload sit back to back in one stream. With br at the start of the
                // message, the bytes 0x0B 0x00 are the channel and the next two bytes are this
                // enum member's code, so fromBinary begins at the fifth byte.
                case EGopherRoomProtoType.CLFRChojiDishu_EnterGameReq:
                    responseProto = new CLFRChojiDishu_EnterGameReq();
                    // fromBinary reads this message's fields from the same reader; how many bytes
                    // it consumes is defined by the message class, not here. If it throws, the
                    // exception leaves processPackage, and neither the reactor nor the hook is
                    // called for this message.
                    responseProto.fromBinary(br);
                    // The reactor is optional. The null check lets a caller decode without a
                    // reactor, and the typed hook on the next statement still runs either way.
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // The as cast cannot yield null here, because responseProto was created as
                    // this exact type at the top of the case. The hook gets the same instance that
                    // is returned through the out parameter, so changes a subclass makes to it are
                    // visible to the caller.
                    onRecv_CLFRChojiDishu_EnterGameReq(responseProto as CLFRChojiDishu_EnterGameReq);
                    break;
                // The enum member, the message class and the hook share one name in every case.
                // Adding a message means adding the enum member, a class with fromBinary, a case
                // shaped like these lines and a matching virtual hook below. A case without its
                // hook will not compile.
                case EGopherRoomProtoType.CLFRChojiDishu_EnterGameAck:
                    responseProto = new CLFRChojiDishu_EnterGameAck();
                    responseProto.fromBinary(br);
                    // The reactor receives the message typed only as INetProtocol, so it has to
                    // inspect the runtime type itself. The hook call that follows is already typed
                    // to the concrete class.
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // The hook runs only after onRecvMsg has returned, so an override sees each
                    // message after the reactor has had its turn, never before.
                    onRecv_CLFRChojiDishu_EnterGameAck(responseProto as CLFRChojiDishu_EnterGameAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ExitGameReq:
                    responseProto = new CLFRChojiDishu_ExitGameReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // When the reactor is null and the hook is not overridden, the message is
                    // still decoded and returned to the caller; nothing else happens to it.
                    onRecv_CLFRChojiDishu_ExitGameReq(responseProto as CLFRChojiDishu_ExitGameReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ExitGameAck:
                    responseProto = new CLFRChojiDishu_ExitGameAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // Each call constructs a fresh object, so a message returned by an earlier
                    // call is never overwritten by decoding a later one, and a caller may keep the
                    // reference.
                    onRecv_CLFRChojiDishu_ExitGameAck(responseProto as CLFRChojiDishu_ExitGameAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GetReadyReq:
                    responseProto = new CLFRChojiDishu_GetReadyReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // An exception thrown by an overridden hook propagates out of processPackage.
                    // The caller then gets no true return even though decoding and the reactor
                    // notification have already happened.
                    onRecv_CLFRChojiDishu_GetReadyReq(responseProto as CLFRChojiDishu_GetReadyReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GetReadyAck:
                    responseProto = new CLFRChojiDishu_GetReadyAck();
                    responseProto.fromBinary(br);
                    // An exception thrown inside onRecvMsg skips the hook on the next statement
                    // and leaves processPackage, so a subclass must not assume its hook sees every
                    // decoded message.
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GetReadyAck(responseProto as CLFRChojiDishu_GetReadyAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_JoinMatchReq:
                    responseProto = new CLFRChojiDishu_JoinMatchReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // After fromBinary, br sits just past this message's payload. Any bytes that
                    // follow are left for the caller; this method reads exactly one message per
                    // call.
                    onRecv_CLFRChojiDishu_JoinMatchReq(responseProto as CLFRChojiDishu_JoinMatchReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_JoinMatchAck:
                    responseProto = new CLFRChojiDishu_JoinMatchAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_JoinMatchAck(responseProto as CLFRChojiDishu_JoinMatchAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_JoinMatchNtf:
                    responseProto = new CLFRChojiDishu_JoinMatchNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // When copying a case, the constructed type and the as-cast type must match.
                    // If they differed, the cast would produce null, and the hook would receive
                    // null while the reactor still got the object.
                    onRecv_CLFRChojiDishu_JoinMatchNtf(responseProto as CLFRChojiDishu_JoinMatchNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MatchOverNtf:
                    responseProto = new CLFRChojiDishu_MatchOverNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MatchOverNtf(responseProto as CLFRChojiDishu_MatchOverNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_PlayerJoinNtf:
                    responseProto = new CLFRChojiDishu_PlayerJoinNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_PlayerJoinNtf(responseProto as CLFRChojiDishu_PlayerJoinNtf);
                    // The position of a case in the switch has no effect on matching; selection is
                    // by the enum value alone. Cases can be reordered freely as long as each label
                    // stays unique, which the compiler enforces.
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_PlayerLeaveNtf:
                    responseProto = new CLFRChojiDishu_PlayerLeaveNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_PlayerLeaveNtf(responseProto as CLFRChojiDishu_PlayerLeaveNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishTideStartNtf:
                    responseProto = new CLFRChojiDishu_FishTideStartNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishTideStartNtf(responseProto as CLFRChojiDishu_FishTideStartNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishAppearNtf:
                    responseProto = new CLFRChojiDishu_FishAppearNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishAppearNtf(responseProto as CLFRChojiDishu_FishAppearNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishTimeRateChangeNtf:
                    responseProto = new CLFRChojiDishu_FishTimeRateChangeNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // break ends the case and continues at the final return below. C# does not
                    // allow falling from one case into the next, so each case has to end this way.
                    onRecv_CLFRChojiDishu_FishTimeRateChangeNtf(responseProto as CLFRChojiDishu_FishTimeRateChangeNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunValueChangeReq:
                    responseProto = new CLFRChojiDishu_GunValueChangeReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunValueChangeReq(responseProto as CLFRChojiDishu_GunValueChangeReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunValueChangeAck:
                    responseProto = new CLFRChojiDishu_GunValueChangeAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunValueChangeAck(responseProto as CLFRChojiDishu_GunValueChangeAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunValueChangeNtf:
                    responseProto = new CLFRChojiDishu_GunValueChangeNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunValueChangeNtf(responseProto as CLFRChojiDishu_GunValueChangeNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ShootReq:
                    responseProto = new CLFRChojiDishu_ShootReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_ShootReq(responseProto as CLFRChojiDishu_ShootReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ShootAck:
                    responseProto = new CLFRChojiDishu_ShootAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_ShootAck(responseProto as CLFRChojiDishu_ShootAck);
                    // The switch treats every message the same whatever its name ends in. Any
                    // difference between the messages lives in each class's fromBinary and in what
                    // the overrides do.
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ShootNtf:
                    responseProto = new CLFRChojiDishu_ShootNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_ShootNtf(responseProto as CLFRChojiDishu_ShootNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MultiShootReq:
                    responseProto = new CLFRChojiDishu_MultiShootReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MultiShootReq(responseProto as CLFRChojiDishu_MultiShootReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MultiShootAck:
                    responseProto = new CLFRChojiDishu_MultiShootAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MultiShootAck(responseProto as CLFRChojiDishu_MultiShootAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MultiShootNtf:
                    responseProto = new CLFRChojiDishu_MultiShootNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MultiShootNtf(responseProto as CLFRChojiDishu_MultiShootNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_HitReq:
                    responseProto = new CLFRChojiDishu_HitReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_HitReq(responseProto as CLFRChojiDishu_HitReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_HitAck:
                    responseProto = new CLFRChojiDishu_HitAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_HitAck(responseProto as CLFRChojiDishu_HitAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_HitNtf:
                    responseProto = new CLFRChojiDishu_HitNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_HitNtf(responseProto as CLFRChojiDishu_HitNtf);
                    break;
                // This case takes exactly the same route as the others: decode, reactor, then
                // onRecv_CLFRChojiDishu_RobotHitRpt. Nothing here filters or routes it
                // differently.
                case EGopherRoomProtoType.CLFRChojiDishu_RobotHitRpt:
                    responseProto = new CLFRChojiDishu_RobotHitRpt();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_RobotHitRpt(responseProto as CLFRChojiDishu_RobotHitRpt);
                    break;
                // From here to BossNextAppearTimeAck, the Boss cases each construct their own
                // class. Their payload layouts are therefore set by those classes and need not
                // match the non-Boss messages, even though the handling here is identical.
                case EGopherRoomProtoType.CLFRChojiDishu_BossAppearNtf:
                    responseProto = new CLFRChojiDishu_BossAppearNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossAppearNtf(responseProto as CLFRChojiDishu_BossAppearNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossHitReq:
                    responseProto = new CLFRChojiDishu_BossHitReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossHitReq(responseProto as CLFRChojiDishu_BossHitReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossHitAck:
                    responseProto = new CLFRChojiDishu_BossHitAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossHitAck(responseProto as CLFRChojiDishu_BossHitAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossHitNtf:
                    responseProto = new CLFRChojiDishu_BossHitNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossHitNtf(responseProto as CLFRChojiDishu_BossHitNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossDefenceBloodChangedNtf:
                    responseProto = new CLFRChojiDishu_BossDefenceBloodChangedNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossDefenceBloodChangedNtf(responseProto as CLFRChojiDishu_BossDefenceBloodChangedNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossKilledNtf:
                    responseProto = new CLFRChojiDishu_BossKilledNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossKilledNtf(responseProto as CLFRChojiDishu_BossKilledNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossRankReq:
                    responseProto = new CLFRChojiDishu_BossRankReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossRankReq(responseProto as CLFRChojiDishu_BossRankReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossRankAck:
                    responseProto = new CLFRChojiDishu_BossRankAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossRankAck(responseProto as CLFRChojiDishu_BossRankAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishRemoveNtf:
                    responseProto = new CLFRChojiDishu_FishRemoveNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishRemoveNtf(responseProto as CLFRChojiDishu_FishRemoveNtf);
                    break;
                // ShowWheel1Ntf and ShowWheel2Ntf are separate codes with separate classes and
                // hooks. An override of one is never called for the other.
                case EGopherRoomProtoType.CLFRChojiDishu_ShowWheel1Ntf:
                    responseProto = new CLFRChojiDishu_ShowWheel1Ntf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_ShowWheel1Ntf(responseProto as CLFRChojiDishu_ShowWheel1Ntf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_ShowWheel2Ntf:
                    responseProto = new CLFRChojiDishu_ShowWheel2Ntf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_ShowWheel2Ntf(responseProto as CLFRChojiDishu_ShowWheel2Ntf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_SeatResourceChangedNtf:
                    responseProto = new CLFRChojiDishu_SeatResourceChangedNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_SeatResourceChangedNtf(responseProto as CLFRChojiDishu_SeatResourceChangedNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_SeatItemUsedNtf:
                    responseProto = new CLFRChojiDishu_SeatItemUsedNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_SeatItemUsedNtf(responseProto as CLFRChojiDishu_SeatItemUsedNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunUnlockReq:
                    responseProto = new CLFRChojiDishu_GunUnlockReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunUnlockReq(responseProto as CLFRChojiDishu_GunUnlockReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunUnlockAck:
                    responseProto = new CLFRChojiDishu_GunUnlockAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunUnlockAck(responseProto as CLFRChojiDishu_GunUnlockAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BonusPoolChangedNtf:
                    responseProto = new CLFRChojiDishu_BonusPoolChangedNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BonusPoolChangedNtf(responseProto as CLFRChojiDishu_BonusPoolChangedNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BonusWheelReq:
                    responseProto = new CLFRChojiDishu_BonusWheelReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BonusWheelReq(responseProto as CLFRChojiDishu_BonusWheelReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BonusWheelAck:
                    responseProto = new CLFRChojiDishu_BonusWheelAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BonusWheelAck(responseProto as CLFRChojiDishu_BonusWheelAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AddEffectShadowNtf:
                    responseProto = new CLFRChojiDishu_AddEffectShadowNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AddEffectShadowNtf(responseProto as CLFRChojiDishu_AddEffectShadowNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishSummonNtf:
                    responseProto = new CLFRChojiDishu_FishSummonNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishSummonNtf(responseProto as CLFRChojiDishu_FishSummonNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunSwitchReq:
                    responseProto = new CLFRChojiDishu_GunSwitchReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunSwitchReq(responseProto as CLFRChojiDishu_GunSwitchReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunSwitchAck:
                    responseProto = new CLFRChojiDishu_GunSwitchAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunSwitchAck(responseProto as CLFRChojiDishu_GunSwitchAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_GunSwitchNtf:
                    responseProto = new CLFRChojiDishu_GunSwitchNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_GunSwitchNtf(responseProto as CLFRChojiDishu_GunSwitchNtf);
                    break;
                // This code is handled like every other case. Whether it arrives is decided by the
                // sender, not by this method.
                case EGopherRoomProtoType.CLFRChojiDishu_FishTideForTestReq:
                    responseProto = new CLFRChojiDishu_FishTideForTestReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishTideForTestReq(responseProto as CLFRChojiDishu_FishTideForTestReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_FishTideForTestAck:
                    responseProto = new CLFRChojiDishu_FishTideForTestAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_FishTideForTestAck(responseProto as CLFRChojiDishu_FishTideForTestAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_IntegralGainQueryReq:
                    responseProto = new CLFRChojiDishu_IntegralGainQueryReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_IntegralGainQueryReq(responseProto as CLFRChojiDishu_IntegralGainQueryReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_IntegralGainQueryAck:
                    responseProto = new CLFRChojiDishu_IntegralGainQueryAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_IntegralGainQueryAck(responseProto as CLFRChojiDishu_IntegralGainQueryAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadLockReq:
                    responseProto = new CLFRChojiDishu_WarheadLockReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadLockReq(responseProto as CLFRChojiDishu_WarheadLockReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadLockAck:
                    responseProto = new CLFRChojiDishu_WarheadLockAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadLockAck(responseProto as CLFRChojiDishu_WarheadLockAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadLockNtf:
                    responseProto = new CLFRChojiDishu_WarheadLockNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadLockNtf(responseProto as CLFRChojiDishu_WarheadLockNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadBoomReq:
                    responseProto = new CLFRChojiDishu_WarheadBoomReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadBoomReq(responseProto as CLFRChojiDishu_WarheadBoomReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadBoomAck:
                    responseProto = new CLFRChojiDishu_WarheadBoomAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadBoomAck(responseProto as CLFRChojiDishu_WarheadBoomAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_WarheadBoomNtf:
                    responseProto = new CLFRChojiDishu_WarheadBoomNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_WarheadBoomNtf(responseProto as CLFRChojiDishu_WarheadBoomNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MultipleHitChangeReq:
                    responseProto = new CLFRChojiDishu_MultipleHitChangeReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MultipleHitChangeReq(responseProto as CLFRChojiDishu_MultipleHitChangeReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_MultipleHitChangeAck:
                    responseProto = new CLFRChojiDishu_MultipleHitChangeAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_MultipleHitChangeAck(responseProto as CLFRChojiDishu_MultipleHitChangeAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossNextAppearTimeReq:
                    responseProto = new CLFRChojiDishu_BossNextAppearTimeReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossNextAppearTimeReq(responseProto as CLFRChojiDishu_BossNextAppearTimeReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossNextAppearTimeAck:
                    responseProto = new CLFRChojiDishu_BossNextAppearTimeAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossNextAppearTimeAck(responseProto as CLFRChojiDishu_BossNextAppearTimeAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossSummonReq:
                    responseProto = new CLFRChojiDishu_BossSummonReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossSummonReq(responseProto as CLFRChojiDishu_BossSummonReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_BossSummonAck:
                    responseProto = new CLFRChojiDishu_BossSummonAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_BossSummonAck(responseProto as CLFRChojiDishu_BossSummonAck);
                    break;
                // The Across cases use their own classes, so their wire layouts are free to differ
                // from ShootReq, HitReq and the others, even though this switch handles them in
                // the same way.
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossShootReq:
                    responseProto = new CLFRChojiDishu_AcrossShootReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossShootReq(responseProto as CLFRChojiDishu_AcrossShootReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossShootAck:
                    responseProto = new CLFRChojiDishu_AcrossShootAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossShootAck(responseProto as CLFRChojiDishu_AcrossShootAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossShootNtf:
                    responseProto = new CLFRChojiDishu_AcrossShootNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossShootNtf(responseProto as CLFRChojiDishu_AcrossShootNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossMultiShootReq:
                    responseProto = new CLFRChojiDishu_AcrossMultiShootReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossMultiShootReq(responseProto as CLFRChojiDishu_AcrossMultiShootReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossMultiShootAck:
                    responseProto = new CLFRChojiDishu_AcrossMultiShootAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossMultiShootAck(responseProto as CLFRChojiDishu_AcrossMultiShootAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossMultiShootNtf:
                    responseProto = new CLFRChojiDishu_AcrossMultiShootNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossMultiShootNtf(responseProto as CLFRChojiDishu_AcrossMultiShootNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossHitReq:
                    responseProto = new CLFRChojiDishu_AcrossHitReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossHitReq(responseProto as CLFRChojiDishu_AcrossHitReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossHitAck:
                    responseProto = new CLFRChojiDishu_AcrossHitAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossHitAck(responseProto as CLFRChojiDishu_AcrossHitAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossHitNtf:
                    responseProto = new CLFRChojiDishu_AcrossHitNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossHitNtf(responseProto as CLFRChojiDishu_AcrossHitNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossBossHitReq:
                    responseProto = new CLFRChojiDishu_AcrossBossHitReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossBossHitReq(responseProto as CLFRChojiDishu_AcrossBossHitReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossBossHitAck:
                    responseProto = new CLFRChojiDishu_AcrossBossHitAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossBossHitAck(responseProto as CLFRChojiDishu_AcrossBossHitAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_AcrossBossHitNtf:
                    responseProto = new CLFRChojiDishu_AcrossBossHitNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_AcrossBossHitNtf(responseProto as CLFRChojiDishu_AcrossBossHitNtf);
                    break;
                // The Energy cases follow the same construct, decode, notify, hook order;
                // overriding onRecv_CLFRChojiDishu_EnergyShootNtf, for example, affects only that
                // code.
                case EGopherRoomProtoType.CLFRChojiDishu_EnergyStoreReq:
                    responseProto = new CLFRChojiDishu_EnergyStoreReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_EnergyStoreReq(responseProto as CLFRChojiDishu_EnergyStoreReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_EnergyStoreAck:
                    responseProto = new CLFRChojiDishu_EnergyStoreAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_EnergyStoreAck(responseProto as CLFRChojiDishu_EnergyStoreAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_EnergyShootReq:
                    responseProto = new CLFRChojiDishu_EnergyShootReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_EnergyShootReq(responseProto as CLFRChojiDishu_EnergyShootReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_EnergyShootAck:
                    responseProto = new CLFRChojiDishu_EnergyShootAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_EnergyShootAck(responseProto as CLFRChojiDishu_EnergyShootAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_EnergyShootNtf:
                    responseProto = new CLFRChojiDishu_EnergyShootNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_EnergyShootNtf(responseProto as CLFRChojiDishu_EnergyShootNtf);
                    break;
                // The Treasure cases are the last in the switch. A new message code added after
                // them must still be added as a case above the default branch, or it will be
                // rejected.
                case EGopherRoomProtoType.CLFRChojiDishu_TreasureGameEnterNtf:
                    responseProto = new CLFRChojiDishu_TreasureGameEnterNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_TreasureGameEnterNtf(responseProto as CLFRChojiDishu_TreasureGameEnterNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf:
                    responseProto = new CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf(responseProto as CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_TreasureGameBalanceReq:
                    responseProto = new CLFRChojiDishu_TreasureGameBalanceReq();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_TreasureGameBalanceReq(responseProto as CLFRChojiDishu_TreasureGameBalanceReq);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_TreasureGameBalanceAck:
                    responseProto = new CLFRChojiDishu_TreasureGameBalanceAck();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    onRecv_CLFRChojiDishu_TreasureGameBalanceAck(responseProto as CLFRChojiDishu_TreasureGameBalanceAck);
                    break;
                case EGopherRoomProtoType.CLFRChojiDishu_TreasureGameBalanceNtf:
                    responseProto = new CLFRChojiDishu_TreasureGameBalanceNtf();
                    responseProto.fromBinary(br);
                    if (reactor != null)
                        reactor.onRecvMsg(responseProto);

                    // The last handled code. Any value not matched above, named in the enum or
                    // not, continues to the default branch.
                    onRecv_CLFRChojiDishu_TreasureGameBalanceNtf(responseProto as CLFRChojiDishu_TreasureGameBalanceNtf);
                    break;


                // Reached for any second header value without a case. By then four bytes have been
                // read from br and are not put back.
                default:
                    {
                        // responseProto is still the null set at the top, so the caller sees false
                        // together with a null out value.
                        return false;
                    }
            }

            // Every case assigns a newly constructed object before breaking, so a matched case
            // reaches this line with a non-null responseProto and returns true.
            return (responseProto != null);
        }

        /// <summary>
        /// Each hook has an empty body, so the base behaviour is to ignore the message. An override
        /// does not need to call the base method. When called from processPackage, the argument has
        /// already been decoded and is not null.
        /// </summary>
        public virtual void onRecv_CLFRChojiDishu_EnterGameReq(CLFRChojiDishu_EnterGameReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnterGameAck(CLFRChojiDishu_EnterGameAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_ExitGameReq(CLFRChojiDishu_ExitGameReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_ExitGameAck(CLFRChojiDishu_ExitGameAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_GetReadyReq(CLFRChojiDishu_GetReadyReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_GetReadyAck(CLFRChojiDishu_GetReadyAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_JoinMatchReq(CLFRChojiDishu_JoinMatchReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_JoinMatchAck(CLFRChojiDishu_JoinMatchAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_JoinMatchNtf(CLFRChojiDishu_JoinMatchNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_MatchOverNtf(CLFRChojiDishu_MatchOverNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_PlayerJoinNtf(CLFRChojiDishu_PlayerJoinNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_PlayerLeaveNtf(CLFRChojiDishu_PlayerLeaveNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishTideStartNtf(CLFRChojiDishu_FishTideStartNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishAppearNtf(CLFRChojiDishu_FishAppearNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishTimeRateChangeNtf(CLFRChojiDishu_FishTimeRateChangeNtf proto) { }
        /// <summary>
        /// The hooks are public as well as virtual, so other code can call them directly with an
        /// object it built itself, bypassing the channel check and decoding in processPackage.
        /// </summary>
        public virtual void onRecv_CLFRChojiDishu_GunValueChangeReq(CLFRChojiDishu_GunValueChangeReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunValueChangeAck(CLFRChojiDishu_GunValueChangeAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunValueChangeNtf(CLFRChojiDishu_GunValueChangeNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_ShootReq(CLFRChojiDishu_ShootReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_ShootAck(CLFRChojiDishu_ShootAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_ShootNtf(CLFRChojiDishu_ShootNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_MultiShootReq(CLFRChojiDishu_MultiShootReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_MultiShootAck(CLFRChojiDishu_MultiShootAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_MultiShootNtf(CLFRChojiDishu_MultiShootNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_HitReq(CLFRChojiDishu_HitReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_HitAck(CLFRChojiDishu_HitAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_HitNtf(CLFRChojiDishu_HitNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_RobotHitRpt(CLFRChojiDishu_RobotHitRpt proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossAppearNtf(CLFRChojiDishu_BossAppearNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossHitReq(CLFRChojiDishu_BossHitReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossHitAck(CLFRChojiDishu_BossHitAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossHitNtf(CLFRChojiDishu_BossHitNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossDefenceBloodChangedNtf(CLFRChojiDishu_BossDefenceBloodChangedNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossKilledNtf(CLFRChojiDishu_BossKilledNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossRankReq(CLFRChojiDishu_BossRankReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossRankAck(CLFRChojiDishu_BossRankAck proto) { }
        /// <summary>
        /// processPackage calls hooks through virtual dispatch. An override in a subclass is used
        /// even when the instance is held as ClientGopherRoomResponserBase or as INetResponser.
        /// </summary>
        public virtual void onRecv_CLFRChojiDishu_FishRemoveNtf(CLFRChojiDishu_FishRemoveNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_ShowWheel1Ntf(CLFRChojiDishu_ShowWheel1Ntf proto) { }
        public virtual void onRecv_CLFRChojiDishu_ShowWheel2Ntf(CLFRChojiDishu_ShowWheel2Ntf proto) { }
        public virtual void onRecv_CLFRChojiDishu_SeatResourceChangedNtf(CLFRChojiDishu_SeatResourceChangedNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_SeatItemUsedNtf(CLFRChojiDishu_SeatItemUsedNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunUnlockReq(CLFRChojiDishu_GunUnlockReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunUnlockAck(CLFRChojiDishu_GunUnlockAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_BonusPoolChangedNtf(CLFRChojiDishu_BonusPoolChangedNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_BonusWheelReq(CLFRChojiDishu_BonusWheelReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_BonusWheelAck(CLFRChojiDishu_BonusWheelAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_AddEffectShadowNtf(CLFRChojiDishu_AddEffectShadowNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishSummonNtf(CLFRChojiDishu_FishSummonNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunSwitchReq(CLFRChojiDishu_GunSwitchReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunSwitchAck(CLFRChojiDishu_GunSwitchAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_GunSwitchNtf(CLFRChojiDishu_GunSwitchNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishTideForTestReq(CLFRChojiDishu_FishTideForTestReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_FishTideForTestAck(CLFRChojiDishu_FishTideForTestAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_IntegralGainQueryReq(CLFRChojiDishu_IntegralGainQueryReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_IntegralGainQueryAck(CLFRChojiDishu_IntegralGainQueryAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadLockReq(CLFRChojiDishu_WarheadLockReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadLockAck(CLFRChojiDishu_WarheadLockAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadLockNtf(CLFRChojiDishu_WarheadLockNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadBoomReq(CLFRChojiDishu_WarheadBoomReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadBoomAck(CLFRChojiDishu_WarheadBoomAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_WarheadBoomNtf(CLFRChojiDishu_WarheadBoomNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_MultipleHitChangeReq(CLFRChojiDishu_MultipleHitChangeReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_MultipleHitChangeAck(CLFRChojiDishu_MultipleHitChangeAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossNextAppearTimeReq(CLFRChojiDishu_BossNextAppearTimeReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossNextAppearTimeAck(CLFRChojiDishu_BossNextAppearTimeAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossSummonReq(CLFRChojiDishu_BossSummonReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_BossSummonAck(CLFRChojiDishu_BossSummonAck proto) { }
        /// <summary>
        /// Overriding one Across hook leaves its non-Across counterpart untouched, because each
        /// code calls only the hook that carries its own class name.
        /// </summary>
        public virtual void onRecv_CLFRChojiDishu_AcrossShootReq(CLFRChojiDishu_AcrossShootReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossShootAck(CLFRChojiDishu_AcrossShootAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossShootNtf(CLFRChojiDishu_AcrossShootNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossMultiShootReq(CLFRChojiDishu_AcrossMultiShootReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossMultiShootAck(CLFRChojiDishu_AcrossMultiShootAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossMultiShootNtf(CLFRChojiDishu_AcrossMultiShootNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossHitReq(CLFRChojiDishu_AcrossHitReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossHitAck(CLFRChojiDishu_AcrossHitAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossHitNtf(CLFRChojiDishu_AcrossHitNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossBossHitReq(CLFRChojiDishu_AcrossBossHitReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossBossHitAck(CLFRChojiDishu_AcrossBossHitAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_AcrossBossHitNtf(CLFRChojiDishu_AcrossBossHitNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnergyStoreReq(CLFRChojiDishu_EnergyStoreReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnergyStoreAck(CLFRChojiDishu_EnergyStoreAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnergyShootReq(CLFRChojiDishu_EnergyShootReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnergyShootAck(CLFRChojiDishu_EnergyShootAck proto) { }
        public virtual void onRecv_CLFRChojiDishu_EnergyShootNtf(CLFRChojiDishu_EnergyShootNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_TreasureGameEnterNtf(CLFRChojiDishu_TreasureGameEnterNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf(CLFRChojiDishu_TreasureGameAppearForOtherPlayerNtf proto) { }
        public virtual void onRecv_CLFRChojiDishu_TreasureGameBalanceReq(CLFRChojiDishu_TreasureGameBalanceReq proto) { }
        public virtual void onRecv_CLFRChojiDishu_TreasureGameBalanceAck(CLFRChojiDishu_TreasureGameBalanceAck proto) { }
        /// <summary>
        /// The last hook matches the last case in the switch. A new hook needs a matching case
        /// above, or processPackage will never call it.
        /// </summary>
        public virtual void onRecv_CLFRChojiDishu_TreasureGameBalanceNtf(CLFRChojiDishu_TreasureGameBalanceNtf proto) { }
    }
}
