/*
 * Serializes an order for a physical-goods exchange. toBinary writes mid 2, pid 140 and the goods
 * ID, then the recipient name, phone and address as length-prefixed strings. fromBinary reads the
 * same fields from a stream positioned after the header pair.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 实物兑换创建订单--请求
    /// </summary>
    public sealed class CLPFDfdL_RealGoodsCreateOrderReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 140;
        /// <summary>
        /// [商品ID]
        /// </summary>
        public int goods_id;
        /// <summary>
        /// [收货人姓名]
        /// </summary>
        public string real_name;
        /// <summary>
        /// [收货人手机号码]
        /// </summary>
        public string phone;
        /// <summary>
        /// [收货地址]
        /// </summary>
        public string address;

        public CLPFDfdL_RealGoodsCreateOrderReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_RealGoodsCreateOrderReq.mid);
            bw.Write(CLPFDfdL_RealGoodsCreateOrderReq.pid);
            bw.Write(this.goods_id);
            // NetHelper.SafeWriteString gets limits of 32, 16 and 256 for the name, phone and
            // address. The reader expects each string as a UInt16 byte count followed by UTF-8
            // bytes.
            NetHelper.SafeWriteString(bw, this.real_name, 32);
            NetHelper.SafeWriteString(bw, this.phone, 16);
            NetHelper.SafeWriteString(bw, this.address, 256);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.goods_id = br.ReadInt32();
                // The strings are read in the order they were written. If the stream ends before a
                // length prefix, that string and any later ones stay unchanged.
                this.real_name = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.phone = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.address = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
