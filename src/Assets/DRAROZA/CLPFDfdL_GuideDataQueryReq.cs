/*
 * Defines a request with no body: toBinary writes only mid 2 and pid 144, four bytes, and
 * fromBinary leaves the reader untouched.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_GuideDataQueryReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 144;

        public CLPFDfdL_GuideDataQueryReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuideDataQueryReq.mid);
            bw.Write(CLPFDfdL_GuideDataQueryReq.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
