/*
 * Defines a request with no body: toBinary writes only mid 2 and pid 148, and fromBinary consumes
 * nothing.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_SubGamesOnlineCountReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 148;

        public CLPFDfdL_SubGamesOnlineCountReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_SubGamesOnlineCountReq.mid);
            bw.Write(CLPFDfdL_SubGamesOnlineCountReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
