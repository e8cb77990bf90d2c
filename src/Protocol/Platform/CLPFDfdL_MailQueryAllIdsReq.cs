/*
 * Serializes the bodiless request for all mail IDs: toBinary writes only mid 2 and pid 34, four
 * bytes.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查询所有邮件ID--请求
    /// </summary>
    public sealed class CLPFDfdL_MailQueryAllIdsReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 34;

        public CLPFDfdL_MailQueryAllIdsReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_MailQueryAllIdsReq.mid);
            bw.Write(CLPFDfdL_MailQueryAllIdsReq.pid);
        }

        /// <summary>
        /// Nothing follows the header, so there is nothing to read.
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
        }
    }
}
