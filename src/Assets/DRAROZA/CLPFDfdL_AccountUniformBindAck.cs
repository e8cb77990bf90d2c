/*
 * Holds a single signed status byte under mid 2 and pid 161. toBinary writes five bytes and
 * fromBinary reads just the errcode byte.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_AccountUniformBindAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 161;
        /// <summary>
        /// [0->成功]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_AccountUniformBindAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_AccountUniformBindAck.mid);
            bw.Write(CLPFDfdL_AccountUniformBindAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // An empty body is tolerated: the EndOfStreamException is caught and errcode keeps its
            // prior value.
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
