/*
 * Reports a single Int32 flag after mid 2 and pid 146. toBinary writes eight bytes in all, and
 * fromBinary reads only the four-byte flag.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_GuideDataActRpt : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 146;
        /// <summary>
        /// 引导标记
        /// </summary>
        public int flag;

        public CLPFDfdL_GuideDataActRpt() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuideDataActRpt.mid);
            bw.Write(CLPFDfdL_GuideDataActRpt.pid);
            bw.Write(this.flag);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // A body shorter than four bytes throws EndOfStreamException, which is caught
                // here, so flag stays as it was.
                this.flag = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
