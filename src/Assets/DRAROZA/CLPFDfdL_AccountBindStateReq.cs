/*
 * Defines a message with no body: toBinary writes only the four bytes of mid 2 and pid 152, and
 * fromBinary reads nothing, so the reader stays where it was.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountBindStateReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 152;

        public CLPFDfdL_AccountBindStateReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountBindStateReq.mid);
            bw.Write(CLPFDfdL_AccountBindStateReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
