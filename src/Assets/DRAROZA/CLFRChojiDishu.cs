/*
 * Defines the binary message classes for one protocol group. Each class pairs the fixed main ID 11
 * with its own pid and implements INetProtocol through toBinary and fromBinary. toBinary writes
 * the two ushort IDs, then every field in declaration order, using BinaryWriter's little-endian
 * encoding. fromBinary reads the same fields in the same order but not the IDs, so the caller must
 * consume the header before calling it. Lists travel as a signed-byte count followed by that many
 * elements, and nested records write no header. An EndOfStreamException during decoding is caught
 * inside fromBinary, so a short stream leaves the unread fields at their earlier values.
 */
using System;
using System.IO;

namespace DRAROZA
{
/// <summary>
/// Carries one seat number. Encoded, it takes 8 bytes: 2 for mid, 2 for pid and 4 for seat_id.
/// </summary>
public sealed class CLFRChojiDishu_AddEffectShadowNtf : INetProtocol{
    /// <summary>
    /// mid is the same in every class here while pid differs; the two together form the 4-byte
    /// header that toBinary writes ahead of the fields.
    /// </summary>
    public const ushort mid = 11;
    public const ushort pid = 46;
//属性
    public Int32 seat_id;
//function_define
    public CLFRChojiDishu_AddEffectShadowNtf(){
    }
    /// <summary>
    /// The header comes first, then the body. The field order written here is the wire layout and
    /// must match the read order in fromBinary exactly.
    /// </summary>
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AddEffectShadowNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AddEffectShadowNtf.pid);//协议ID
        bw.Write(seat_id);
    }
    /// <summary>
    /// The header is not read here, so br must already be positioned at seat_id when this is
    /// called.
    /// </summary>
    public void fromBinary(BinaryReader br){
try{
        // If fewer than 4 bytes remain, ReadInt32 throws, the catch absorbs it, and seat_id keeps
        // its previous value, which is 0 on a fresh instance.
        seat_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Pairs a seat with a nested fish record. The record's bytes follow seat_id directly with no
/// length prefix, so the message size depends on what CLFRChojiDishu_FishAppearInfo writes.
/// </summary>
public sealed class CLFRChojiDishu_FishSummonNtf : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 47;
//属性
    public Int32 seat_id;
    public CLFRChojiDishu_FishAppearInfo fish;
//function_define
    public CLFRChojiDishu_FishSummonNtf(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_FishSummonNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_FishSummonNtf.pid);//协议ID
        bw.Write(seat_id);
        // fish must be assigned before encoding, because its own toBinary appends the nested
        // fields straight after seat_id without any header.
        fish.toBinary(bw);
    }
    public void fromBinary(BinaryReader br){
try{
        seat_id = br.ReadInt32();
        // A new nested instance is created on every decode, so a reused message object never
        // carries fish data over from an earlier read.
        fish = new CLFRChojiDishu_FishAppearInfo();
        fish.fromBinary(br);
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Encodes as 8 bytes: the 4-byte header, then gun_id as a 4-byte signed integer.
/// </summary>
public sealed class CLFRChojiDishu_GunSwitchReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 48;
//属性
    public Int32 gun_id;
//function_define
    public CLFRChojiDishu_GunSwitchReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_GunSwitchReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_GunSwitchReq.pid);//协议ID
        bw.Write(gun_id);
    }
    public void fromBinary(BinaryReader br){
try{
        gun_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// errcode is a single signed byte, so the body after the 4-byte header is exactly one byte.
/// </summary>
public sealed class CLFRChojiDishu_GunSwitchAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 49;
//属性
    public SByte errcode;
//function_define
    public CLFRChojiDishu_GunSwitchAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_GunSwitchAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_GunSwitchAck.pid);//协议ID
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br){
try{
        // ReadSByte consumes one byte, matching the one byte written by bw.Write of an SByte in
        // toBinary.
        errcode = br.ReadSByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is seat_id then gun_id, 8 bytes in all. Because both fields are Int32, swapping the
/// order on only one side would silently exchange the two values rather than fail.
/// </summary>
public sealed class CLFRChojiDishu_GunSwitchNtf : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 50;
//属性
    public Int32 seat_id;
    public Int32 gun_id;
//function_define
    public CLFRChojiDishu_GunSwitchNtf(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_GunSwitchNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_GunSwitchNtf.pid);//协议ID
        bw.Write(seat_id);
        bw.Write(gun_id);
    }
    public void fromBinary(BinaryReader br){
try{
        seat_id = br.ReadInt32();
        gun_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Has no fields. toBinary sends only the 4-byte header, so the header alone identifies the
/// message.
/// </summary>
public sealed class CLFRChojiDishu_FishTideForTestReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 51;
//function_define
    public CLFRChojiDishu_FishTideForTestReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_FishTideForTestReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_FishTideForTestReq.pid);//协议ID
    }
    /// <summary>
    /// Empty because there is no body to read; the caller has already consumed the header.
    /// </summary>
    public void fromBinary(BinaryReader br){
    }
}
/// <summary>
/// The body is one errcode byte, so the full message is 5 bytes.
/// </summary>
public sealed class CLFRChojiDishu_FishTideForTestAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 52;
//属性
    public SByte errcode;
//function_define
    public CLFRChojiDishu_FishTideForTestAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_FishTideForTestAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_FishTideForTestAck.pid);//协议ID
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Another header-only request, 4 bytes when encoded.
/// </summary>
public sealed class CLFRChojiDishu_IntegralGainQueryReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 53;
//function_define
    public CLFRChojiDishu_IntegralGainQueryReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_IntegralGainQueryReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_IntegralGainQueryReq.pid);//协议ID
    }
    public void fromBinary(BinaryReader br){
    }
}
/// <summary>
/// gain_integral is an Int64, so the body is 8 bytes and the full message 12.
/// </summary>
public sealed class CLFRChojiDishu_IntegralGainQueryAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 54;
//属性
    public Int64 gain_integral;
//function_define
    public CLFRChojiDishu_IntegralGainQueryAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_IntegralGainQueryAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_IntegralGainQueryAck.pid);//协议ID
        bw.Write(gain_integral);
    }
    public void fromBinary(BinaryReader br){
try{
        gain_integral = br.ReadInt64();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Same shape as the other acknowledgements: the header plus one errcode byte.
/// </summary>
public sealed class CLFRChojiDishu_WarheadLockAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 56;
//属性
    public SByte errcode;
//function_define
    public CLFRChojiDishu_WarheadLockAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_WarheadLockAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_WarheadLockAck.pid);//协议ID
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Sends only the header; there are no fields to encode or decode.
/// </summary>
public sealed class CLFRChojiDishu_WarheadBoomReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 58;
//function_define
    public CLFRChojiDishu_WarheadBoomReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_WarheadBoomReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_WarheadBoomReq.pid);//协议ID
    }
    public void fromBinary(BinaryReader br){
    }
}
/// <summary>
/// Carries only errcode; a decode that hits end of stream leaves errcode at its previous value.
/// </summary>
public sealed class CLFRChojiDishu_WarheadBoomAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 59;
//属性
    public SByte errcode;
//function_define
    public CLFRChojiDishu_WarheadBoomAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_WarheadBoomAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_WarheadBoomAck.pid);//协议ID
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// value is written as a 4-byte signed integer directly after the header.
/// </summary>
public sealed class CLFRChojiDishu_MultipleHitChangeReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 61;
//属性
    public Int32 value;
//function_define
    public CLFRChojiDishu_MultipleHitChangeReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_MultipleHitChangeReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_MultipleHitChangeReq.pid);//协议ID
        bw.Write(value);
    }
    public void fromBinary(BinaryReader br){
try{
        value = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is errcode (1 byte) followed by value (4 bytes).
/// </summary>
public sealed class CLFRChojiDishu_MultipleHitChangeAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 62;
//属性
    public SByte errcode;
    public Int32 value;
//function_define
    public CLFRChojiDishu_MultipleHitChangeAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_MultipleHitChangeAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_MultipleHitChangeAck.pid);//协议ID
        bw.Write(errcode);
        bw.Write(value);
    }
    public void fromBinary(BinaryReader br){
try{
        // If the stream ends after errcode, the failed read of value is caught and value keeps its
        // old content while errcode is already updated.
        errcode = br.ReadSByte();
        value = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
public sealed class CLFRChojiDishu_BossNextAppearTimeReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 63;
//function_define
    public CLFRChojiDishu_BossNextAppearTimeReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_BossNextAppearTimeReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_BossNextAppearTimeReq.pid);//协议ID
    }
    public void fromBinary(BinaryReader br){
    }
}
/// <summary>
/// The full message is 13 bytes: the 4-byte header, errcode 1, boss_id 4 and timestamp 4.
/// </summary>
public sealed class CLFRChojiDishu_BossNextAppearTimeAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 64;
//属性
    public SByte errcode;
    public Int32 boss_id;
    public UInt32 timestamp;
//function_define
    public CLFRChojiDishu_BossNextAppearTimeAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_BossNextAppearTimeAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_BossNextAppearTimeAck.pid);//协议ID
        bw.Write(errcode);
        bw.Write(boss_id);
        bw.Write(timestamp);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
        boss_id = br.ReadInt32();
        // ReadUInt32 mirrors the unsigned write, so timestamps above Int32.MaxValue round-trip
        // without a sign change.
        timestamp = br.ReadUInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is boss_id alone, 4 bytes after the header.
/// </summary>
public sealed class CLFRChojiDishu_BossSummonReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 65;
//属性
    public Int32 boss_id;
//function_define
    public CLFRChojiDishu_BossSummonReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_BossSummonReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_BossSummonReq.pid);//协议ID
        bw.Write(boss_id);
    }
    public void fromBinary(BinaryReader br){
try{
        boss_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Carries only errcode, one byte after the header.
/// </summary>
public sealed class CLFRChojiDishu_BossSummonAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 66;
//属性
    public SByte errcode;
//function_define
    public CLFRChojiDishu_BossSummonAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_BossSummonAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_BossSummonAck.pid);//协议ID
        bw.Write(errcode);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// angle is a 4-byte signed integer and multiple is a single unsigned byte from 0 to 255, giving a
/// 5-byte body.
/// </summary>
public sealed class CLFRChojiDishu_AcrossShootReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 67;
//属性
    public Int32 angle;
    public Byte multiple;
//function_define
    public CLFRChojiDishu_AcrossShootReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossShootReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossShootReq.pid);//协议ID
        bw.Write(angle);
        bw.Write(multiple);
    }
    public void fromBinary(BinaryReader br){
try{
        angle = br.ReadInt32();
        multiple = br.ReadByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is errcode (1 byte) followed by bullet_id (4 bytes).
/// </summary>
public sealed class CLFRChojiDishu_AcrossShootAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 68;
//属性
    public SByte errcode;
    public Int32 bullet_id;
//function_define
    public CLFRChojiDishu_AcrossShootAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossShootAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossShootAck.pid);//协议ID
        bw.Write(errcode);
        bw.Write(bullet_id);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
        bullet_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is 13 bytes: seat_id, bullet_id and angle as 4-byte integers, then multiple as one
/// byte. The field order differs from AcrossShootReq only by the two leading ids.
/// </summary>
public sealed class CLFRChojiDishu_AcrossShootNtf : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 69;
//属性
    public Int32 seat_id;
    public Int32 bullet_id;
    public Int32 angle;
    public Byte multiple;
//function_define
    public CLFRChojiDishu_AcrossShootNtf(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossShootNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossShootNtf.pid);//协议ID
        bw.Write(seat_id);
        bw.Write(bullet_id);
        bw.Write(angle);
        bw.Write(multiple);
    }
    public void fromBinary(BinaryReader br){
try{
        seat_id = br.ReadInt32();
        bullet_id = br.ReadInt32();
        angle = br.ReadInt32();
        multiple = br.ReadByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// A nested record with no mid or pid. It writes only bullet_id and angle, 8 bytes, and appears as
/// a counted list inside the multi-shoot Ack and Ntf below.
/// </summary>
public sealed class CLFRChojiDishu_AcrossBulletInfo : INetProtocol{
//属性
    public Int32 bullet_id;
    public Int32 angle;
//function_define
    public CLFRChojiDishu_AcrossBulletInfo(){
    }
    /// <summary>
    /// No header is written here; the enclosing message has already written its own header.
    /// </summary>
    public void toBinary(BinaryWriter bw){
        bw.Write(bullet_id);
        bw.Write(angle);
    }
    public void fromBinary(BinaryReader br){
try{
        bullet_id = br.ReadInt32();
        angle = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The array is sent as a signed-byte count, then that many Int32 values, then multiple. With
/// shoot_len 3 the message is 4 + 1 + 12 + 1 = 18 bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossMultiShootReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 70;
//属性
    public SByte shoot_len;
    public Int32[] shoot_array;
    public const Int32 shoot_array_max_length = 10;
    public Byte multiple;
//function_define
    public CLFRChojiDishu_AcrossMultiShootReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossMultiShootReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossMultiShootReq.pid);//协议ID
        bw.Write(shoot_len);
        // The limit is checked after the count byte has already gone to bw, so a throw here leaves
        // that byte in the writer. The message text repeats the limit of 10 as a literal.
        if(shoot_len > CLFRChojiDishu_AcrossMultiShootReq.shoot_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossMultiShootReq.shoot_array数组长度超过规定限制，期望:{0} 实际:{1}", 10, shoot_len));
        }
        // The loop runs to shoot_len, not shoot_array.Length, so only the first shoot_len entries
        // are sent even if the array is longer.
        for(int i = 0; i < shoot_len; i++){
            bw.Write(shoot_array[i]);
        }
        bw.Write(multiple);
    }
    public void fromBinary(BinaryReader br){
try{
        // The count read here is used directly as the array size; decoding does not compare it
        // with shoot_array_max_length.
        shoot_len = br.ReadSByte();
        // The array is allocated at the decoded count, so after decoding shoot_array.Length equals
        // shoot_len.
        shoot_array = new Int32[shoot_len];
        for(int i=0; i < shoot_array.Length; i++){
            shoot_array[i] = br.ReadInt32();
        }
        // multiple sits after the last element, so its offset depends on the count. A wrong count
        // would shift this read.
        multiple = br.ReadByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The list elements are CLFRChojiDishu_AcrossBulletInfo records of 8 bytes each. With errcode 0
/// and two bullets the message is 4 + 1 + 1 + 16 = 22 bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossMultiShootAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 71;
//属性
    public SByte errcode;
    public SByte bullet_len;
    public CLFRChojiDishu_AcrossBulletInfo[] bullet_array;
    public const Int32 bullet_array_max_length = 10;
//function_define
    public CLFRChojiDishu_AcrossMultiShootAck(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossMultiShootAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossMultiShootAck.pid);//协议ID
        bw.Write(errcode);
        bw.Write(bullet_len);
        // Same check as in the request, with a limit of 10. It runs after bullet_len is written.
        if(bullet_len > CLFRChojiDishu_AcrossMultiShootAck.bullet_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossMultiShootAck.bullet_array数组长度超过规定限制，期望:{0} 实际:{1}", 10, bullet_len));
        }
        for(int i = 0; i < bullet_len; i++){
            // Each of the first bullet_len slots must hold an instance, since each one writes its
            // own 8 bytes here.
            bullet_array[i].toBinary(bw);
        }
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
        bullet_len = br.ReadSByte();
        bullet_array = new CLFRChojiDishu_AcrossBulletInfo[bullet_len];
        for(int i=0; i < bullet_array.Length; i++){
            // Each slot gets a fresh instance before reading, because a newly created array of a
            // class type starts with null entries.
            bullet_array[i] = new CLFRChojiDishu_AcrossBulletInfo();
            bullet_array[i].fromBinary(br);
        }
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Like the Ack, but it leads with seat_id and ends with multiple after the bullet list, so the
/// decoder must finish the whole list before reaching multiple.
/// </summary>
public sealed class CLFRChojiDishu_AcrossMultiShootNtf : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 72;
//属性
    public Int32 seat_id;
    public SByte bullet_len;
    public CLFRChojiDishu_AcrossBulletInfo[] bullet_array;
    public const Int32 bullet_array_max_length = 10;
    public Byte multiple;
//function_define
    public CLFRChojiDishu_AcrossMultiShootNtf(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossMultiShootNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossMultiShootNtf.pid);//协议ID
        bw.Write(seat_id);
        bw.Write(bullet_len);
        // The limit of 10 is compared against the signed-byte count after that count has already
        // been written.
        if(bullet_len > CLFRChojiDishu_AcrossMultiShootNtf.bullet_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossMultiShootNtf.bullet_array数组长度超过规定限制，期望:{0} 实际:{1}", 10, bullet_len));
        }
        for(int i = 0; i < bullet_len; i++){
            bullet_array[i].toBinary(bw);
        }
        bw.Write(multiple);
    }
    public void fromBinary(BinaryReader br){
try{
        seat_id = br.ReadInt32();
        bullet_len = br.ReadSByte();
        // The array length comes from the decoded bullet_len, and bullet_len is not limit-checked
        // here.
        bullet_array = new CLFRChojiDishu_AcrossBulletInfo[bullet_len];
        for(int i=0; i < bullet_array.Length; i++){
            bullet_array[i] = new CLFRChojiDishu_AcrossBulletInfo();
            bullet_array[i].fromBinary(br);
        }
        multiple = br.ReadByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Carries the hit bullet, the primary fish and a counted list of further fish ids capped at 30
/// when encoding. With 2 related fish the message is 4 + 4 + 4 + 1 + 8 = 21 bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossHitReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 73;
//属性
    public Int32 bullet_id;
    public Int32 fish_id;
    public SByte related_fish_len;
    public Int32[] related_fish_array;
    public const Int32 related_fish_array_max_length = 30;
//function_define
    public CLFRChojiDishu_AcrossHitReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossHitReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossHitReq.pid);//协议ID
        bw.Write(bullet_id);
        bw.Write(fish_id);
        bw.Write(related_fish_len);
        // This limit is 30, unlike the limit of 10 in the shoot messages. The text repeats 30 as a
        // literal.
        if(related_fish_len > CLFRChojiDishu_AcrossHitReq.related_fish_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossHitReq.related_fish_array数组长度超过规定限制，期望:{0} 实际:{1}", 30, related_fish_len));
        }
        for(int i = 0; i < related_fish_len; i++){
            bw.Write(related_fish_array[i]);
        }
    }
    public void fromBinary(BinaryReader br){
try{
        bullet_id = br.ReadInt32();
        fish_id = br.ReadInt32();
        related_fish_len = br.ReadSByte();
        // As elsewhere, the decoded count sizes the array without a limit check.
        related_fish_array = new Int32[related_fish_len];
        for(int i=0; i < related_fish_array.Length; i++){
            related_fish_array[i] = br.ReadInt32();
        }
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The result of a hit. Scalar deltas come first, then two counted lists, then three trailing
/// fields. With both lists empty the message is 54 bytes: the 4-byte header plus 50 body bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossHitAck : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 74;
//属性
    public SByte errcode;
    public Int64 currency_delta;
    public Int64 bind_currency_delta;
    public SByte is_boom;
    public Int64 win_currency;
    public Int64 win_diamond;
    public Int32 win_match_integral;
    public SByte item_len;
    public CLFRChojiDishu_ItemInfo[] items;
    public const Int32 items_max_length = 100;
    public SByte related_fish_len;
    public Int32[] related_fish_array;
    public const Int32 related_fish_array_max_length = 100;
    public SByte related_remove_reason;
    public Byte multiple;
    public Int64 energy_delta;
//function_define
    public CLFRChojiDishu_AcrossHitAck(){
    }
    /// <summary>
    /// The write order here defines the layout. The item list has to be fully written before
    /// related_fish_len, because the receiver finds that count only by reading past every item.
    /// </summary>
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossHitAck.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossHitAck.pid);//协议ID
        bw.Write(errcode);
        bw.Write(currency_delta);
        bw.Write(bind_currency_delta);
        bw.Write(is_boom);
        bw.Write(win_currency);
        bw.Write(win_diamond);
        bw.Write(win_match_integral);
        bw.Write(item_len);
        // The limit is 100 here, compared against an SByte count.
        if(item_len > CLFRChojiDishu_AcrossHitAck.items_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossHitAck.items数组长度超过规定限制，期望:{0} 实际:{1}", 100, item_len));
        }
        for(int i = 0; i < item_len; i++){
            items[i].toBinary(bw);
        }
        // The second list starts right after the last item, so its offset depends on how many
        // bytes each CLFRChojiDishu_ItemInfo writes.
        bw.Write(related_fish_len);
        if(related_fish_len > CLFRChojiDishu_AcrossHitAck.related_fish_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossHitAck.related_fish_array数组长度超过规定限制，期望:{0} 实际:{1}", 100, related_fish_len));
        }
        // Only the first related_fish_len entries are written, whatever the array's actual length.
        for(int i = 0; i < related_fish_len; i++){
            bw.Write(related_fish_array[i]);
        }
        bw.Write(related_remove_reason);
        bw.Write(multiple);
        bw.Write(energy_delta);
    }
    public void fromBinary(BinaryReader br){
try{
        errcode = br.ReadSByte();
        currency_delta = br.ReadInt64();
        bind_currency_delta = br.ReadInt64();
        is_boom = br.ReadSByte();
        win_currency = br.ReadInt64();
        win_diamond = br.ReadInt64();
        win_match_integral = br.ReadInt32();
        item_len = br.ReadSByte();
        // Each item is created fresh before its own fromBinary reads its nested fields in place.
        items = new CLFRChojiDishu_ItemInfo[item_len];
        for(int i=0; i < items.Length; i++){
            items[i] = new CLFRChojiDishu_ItemInfo();
            items[i].fromBinary(br);
        }
        related_fish_len = br.ReadSByte();
        related_fish_array = new Int32[related_fish_len];
        for(int i=0; i < related_fish_array.Length; i++){
            related_fish_array[i] = br.ReadInt32();
        }
        related_remove_reason = br.ReadSByte();
        multiple = br.ReadByte();
        // energy_delta is the last field and appears only in the Ack. The Ntf below ends at
        // multiple.
        energy_delta = br.ReadInt64();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// Mirrors the Ack for other observers. It drops errcode and energy_delta and adds seat_id,
/// bullet_id and fish_id at the front. With empty lists it is 57 bytes: the 4-byte header plus 53
/// body bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossHitNtf : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 75;
//属性
    public Int32 seat_id;
    public Int32 bullet_id;
    public Int32 fish_id;
    public Int64 currency_delta;
    public Int64 bind_currency_delta;
    public SByte is_boom;
    public Int64 win_currency;
    public Int64 win_diamond;
    public Int32 win_match_integral;
    public SByte item_len;
    public CLFRChojiDishu_ItemInfo[] items;
    public const Int32 items_max_length = 100;
    public SByte related_fish_len;
    public Int32[] related_fish_array;
    public const Int32 related_fish_array_max_length = 100;
    public SByte related_remove_reason;
    public Byte multiple;
//function_define
    public CLFRChojiDishu_AcrossHitNtf(){
    }
    /// <summary>
    /// Keep this order in step with fromBinary. Every field after the first list is located only by
    /// counting the bytes before it.
    /// </summary>
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossHitNtf.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossHitNtf.pid);//协议ID
        bw.Write(seat_id);
        bw.Write(bullet_id);
        bw.Write(fish_id);
        bw.Write(currency_delta);
        bw.Write(bind_currency_delta);
        bw.Write(is_boom);
        bw.Write(win_currency);
        bw.Write(win_diamond);
        bw.Write(win_match_integral);
        bw.Write(item_len);
        // This uses the same 100-element limit as the Ack, checked after item_len is written.
        if(item_len > CLFRChojiDishu_AcrossHitNtf.items_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossHitNtf.items数组长度超过规定限制，期望:{0} 实际:{1}", 100, item_len));
        }
        for(int i = 0; i < item_len; i++){
            items[i].toBinary(bw);
        }
        bw.Write(related_fish_len);
        if(related_fish_len > CLFRChojiDishu_AcrossHitNtf.related_fish_array_max_length){
            throw new Exception(string.Format("CLFRChojiDishu_AcrossHitNtf.related_fish_array数组长度超过规定限制，期望:{0} 实际:{1}", 100, related_fish_len));
        }
        for(int i = 0; i < related_fish_len; i++){
            bw.Write(related_fish_array[i]);
        }
        bw.Write(related_remove_reason);
        bw.Write(multiple);
    }
    public void fromBinary(BinaryReader br){
try{
        seat_id = br.ReadInt32();
        bullet_id = br.ReadInt32();
        fish_id = br.ReadInt32();
        currency_delta = br.ReadInt64();
        bind_currency_delta = br.ReadInt64();
        is_boom = br.ReadSByte();
        win_currency = br.ReadInt64();
        win_diamond = br.ReadInt64();
        win_match_integral = br.ReadInt32();
        item_len = br.ReadSByte();
        // The items array is sized from the decoded item_len, and each element is constructed
        // before it is read.
        items = new CLFRChojiDishu_ItemInfo[item_len];
        for(int i=0; i < items.Length; i++){
            items[i] = new CLFRChojiDishu_ItemInfo();
            items[i].fromBinary(br);
        }
        related_fish_len = br.ReadSByte();
        related_fish_array = new Int32[related_fish_len];
        for(int i=0; i < related_fish_array.Length; i++){
            related_fish_array[i] = br.ReadInt32();
        }
        related_remove_reason = br.ReadSByte();
        // multiple is the final field. A stream that ends before it leaves multiple at its
        // previous value while every earlier field is updated.
        multiple = br.ReadByte();
} catch(EndOfStreamException e) {}
    }
}
/// <summary>
/// The body is bullet_id alone, 4 bytes, so the full message is 8 bytes.
/// </summary>
public sealed class CLFRChojiDishu_AcrossBossHitReq : INetProtocol{
    public const ushort mid = 11;
    public const ushort pid = 76;
//属性
    public Int32 bullet_id;
//function_define
    public CLFRChojiDishu_AcrossBossHitReq(){
    }
    public void toBinary(BinaryWriter bw){
        bw.Write(CLFRChojiDishu_AcrossBossHitReq.mid);//协议主ID
        bw.Write(CLFRChojiDishu_AcrossBossHitReq.pid);//协议ID
        bw.Write(bullet_id);
    }
    public void fromBinary(BinaryReader br){
try{
        // A short stream is absorbed by the catch, leaving bullet_id unchanged.
        bullet_id = br.ReadInt32();
} catch(EndOfStreamException e) {}
    }
}
}
