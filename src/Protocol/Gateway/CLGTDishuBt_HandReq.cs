/*
 * Gateway handshake request (mid 1, pid 0). toBinary writes the mid/pid header, three 4-byte
 * numbers and four strings through NetHelper.SafeWriteString. fromBinary reads the same fields in
 * the same order, starting after the header that processPackage has already consumed.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 握手--请求
    /// </summary>
    public sealed class CLGTDishuBt_HandReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 0;
        /// <summary>
        /// [平台]
        /// </summary>
        public int platform;
        /// <summary>
        /// [产品ID]
        /// </summary>
        public int product;
        /// <summary>
        /// [客户端版本]
        /// </summary>
        public uint version;
        /// <summary>
        /// [设备唯一标识]
        /// </summary>
        public string device;
        /// <summary>
        /// [渠道]
        /// </summary>
        public string channel;
        /// <summary>
        /// [国家]
        /// </summary>
        public string country;
        /// <summary>
        /// [语言]
        /// </summary>
        public string language;

        public CLGTDishuBt_HandReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_HandReq.mid);
            bw.Write(CLGTDishuBt_HandReq.pid);
            bw.Write(this.platform);
            bw.Write(this.product);
            // The version is written as an unsigned 32-bit value and read back with ReadUInt32, so
            // both sides must keep that type.
            bw.Write(this.version);
            NetHelper.SafeWriteString(bw, this.device, 64);
            NetHelper.SafeWriteString(bw, this.channel, 64);
            NetHelper.SafeWriteString(bw, this.country, 16);
            NetHelper.SafeWriteString(bw, this.language, 16);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                this.platform = br.ReadInt32();
                this.product = br.ReadInt32();
                this.version = br.ReadUInt32();
                // Each string is read as a ushort byte count followed by that many UTF-8 bytes.
                // ReadBytes returns fewer bytes at the end of the stream instead of throwing, so a
                // cut-off string comes back shorter, and the next read raises
                // EndOfStreamException.
                this.device = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.channel = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.country = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.language = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
