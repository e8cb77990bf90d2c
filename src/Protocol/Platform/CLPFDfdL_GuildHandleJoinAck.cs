/*
 * Reply to handling a join application, whose body is one signed-byte error code, 0 for success.
 * toBinary writes mid, pid and errcode. fromBinary reads only errcode and leaves it unchanged if
 * the stream is already at its end.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 处理加入申请--响应
    /// </summary>
    public sealed class CLPFDfdL_GuildHandleJoinAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 58;
        /// <summary>
        /// [错误码 0成功]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_GuildHandleJoinAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildHandleJoinAck.mid);
            bw.Write(CLPFDfdL_GuildHandleJoinAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.errcode = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
