/*
 * Wraps one signed status byte under mid 2 and pid 141. toBinary writes the header plus errcode,
 * five bytes, and fromBinary reads only errcode.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_RealGoodsCreateOrderAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 141;
        /// <summary>
        /// [0->成功 -1->不允许，如：余额不足等  -2->地址信息不存在]
        /// </summary>
        public sbyte errcode;

        public CLPFDfdL_RealGoodsCreateOrderAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsCreateOrderAck.mid);
            bw.Write(CLPFDfdL_RealGoodsCreateOrderAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            // If the stream holds no byte, the exception is swallowed and errcode keeps its
            // previous value, 0 on a new instance.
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
