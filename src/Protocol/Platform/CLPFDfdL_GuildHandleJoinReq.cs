/*
 * Request to accept or refuse a join application. toBinary writes mid and pid, then user_id and
 * agree as two Int32 values. fromBinary reads those two back in that order.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 处理加入申请--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildHandleJoinReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 57;
        /// <summary>
        /// [申请的玩家ID]
        /// </summary>
        public int user_id;
        /// <summary>
        /// [是否同意 0拒绝 1同意]
        /// </summary>
        public int agree;

        public CLPFDfdL_GuildHandleJoinReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildHandleJoinReq.mid);
            bw.Write(CLPFDfdL_GuildHandleJoinReq.pid);
            bw.Write(this.user_id);
            // agree is sent as a full Int32 though it holds 0 or 1, so the body is 4 + 4 = 8
            // bytes.
            bw.Write(this.agree);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.user_id = br.ReadInt32();
                this.agree = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
