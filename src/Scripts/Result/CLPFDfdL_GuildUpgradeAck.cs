/*
 * Reply to a guild upgrade, thirteen bytes on the wire: the header words 2 and 73, a one-byte
 * signed errcode, then the four-byte guild level and the four-byte member cap.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 协会升级应答
     /// </summary>
    public sealed class CLPFDfdL_GuildUpgradeAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)73;

        /// <summary>
        /// 错误码
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 协会等级
        /// </summary>
        public int guild_level;
        /// <summary>
        /// 会员上限
        /// </summary>
        public int guild_max_members;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)73);
            bw.Write(errcode);
            bw.Write(guild_level);
            bw.Write(guild_max_members);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Reading begins at errcode, so the header must already be consumed. If the stream
                // ends partway, the fields after the break keep their previous values.
                errcode = br.ReadSByte();
                guild_level = br.ReadInt32();
                guild_max_members = br.ReadInt32();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
