/*
 * Gateway request (mid 1, pid 4) carrying a group id and an action. toBinary writes the header and
 * then both values. fromBinary reads only the body, which processPackage has already positioned
 * past the header.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 进入/退出服务--请求
    /// </summary>
    public sealed class CLGTDishuBt_AccessServiceReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 4;
        /// <summary>
        /// [服务组ID]
        /// </summary>
        public int group_id;
        /// <summary>
        /// [操作类型]
        /// </summary>
        public int action;

        public CLGTDishuBt_AccessServiceReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_AccessServiceReq.mid);
            bw.Write(CLGTDishuBt_AccessServiceReq.pid);
            // The body is two little-endian int32 values, 8 bytes in all, in this order.
            // fromBinary must keep the same order.
            bw.Write(this.group_id);
            bw.Write(this.action);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.group_id = br.ReadInt32();
                this.action = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
