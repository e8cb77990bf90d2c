/*
 * Welfare query reply: toBinary emits only mid 2 and pid 75, four bytes. fromBinary reads nothing
 * from the stream.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询协会福利金--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildQueryWelfareAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 75;

        public CLPFDfdL_GuildQueryWelfareAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildQueryWelfareAck.mid);
            bw.Write(CLPFDfdL_GuildQueryWelfareAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
