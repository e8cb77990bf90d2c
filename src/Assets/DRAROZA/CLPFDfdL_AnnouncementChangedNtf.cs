/*
 * Defines a notification with no payload: toBinary writes only the four header bytes (mid 2, pid
 * 136), and fromBinary consumes nothing from the reader.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AnnouncementChangedNtf : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 136;

        public CLPFDfdL_AnnouncementChangedNtf() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AnnouncementChangedNtf.mid);
            bw.Write(CLPFDfdL_AnnouncementChangedNtf.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
