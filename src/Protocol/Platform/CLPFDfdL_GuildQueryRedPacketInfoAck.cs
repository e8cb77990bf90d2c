/*
 * Red-packet info reply: toBinary writes only the mid/pid pair, 2 and 79, four bytes. fromBinary
 * reads nothing, as no body follows.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询协会红包数据--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryRedPacketInfoAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 79;

        public CLPFDfdL_GuildQueryRedPacketInfoAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryRedPacketInfoAck.mid);
            bw.Write(CLPFDfdL_GuildQueryRedPacketInfoAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
