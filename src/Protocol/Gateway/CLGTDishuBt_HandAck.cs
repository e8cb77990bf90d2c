/*
 * Handshake reply from the gateway carrying one int key. toBinary writes mid, pid and then the
 * key, but fromBinary reads only the key, so the reader must already be past the two ushort ids.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 握手--响应
    /// </summary>
    public sealed class CLGTDishuBt_HandAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 1;
        /// <summary>
        /// [登录凭证的加密密钥]
        /// </summary>
        public int random_key;

        public CLGTDishuBt_HandAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_HandAck.mid);
            bw.Write(CLGTDishuBt_HandAck.pid);
            bw.Write(this.random_key);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // If the stream ends early, the exception is swallowed and random_key keeps its
                // prior value (0 on a new instance).
                this.random_key = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
