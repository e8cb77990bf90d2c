/*
 * Gateway reply (mid 1, pid 5) whose body is one signed-byte error code. toBinary writes the
 * mid/pid header and then the code. fromBinary reads only the code, because processPackage has
 * already consumed the header.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 进入/退出服务--响应
    /// </summary>
    public sealed class CLGTDishuBt_AccessServiceAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 5;

        /// <summary>
        /// 错误码 0成功
        /// </summary>
        public sbyte errcode;

        public CLGTDishuBt_AccessServiceAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_AccessServiceAck.mid);
            bw.Write(CLGTDishuBt_AccessServiceAck.pid);
            bw.Write(this.errcode);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // An empty body is swallowed below and leaves errcode at 0, which reads as
                // success.
                this.errcode = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
