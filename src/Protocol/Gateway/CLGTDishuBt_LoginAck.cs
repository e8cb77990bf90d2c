using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 登录--响应
    /// </summary>
    public sealed class CLGTDishuBt_LoginAck : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 1;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 3;

        public CLGTDishuBt_LoginAck() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLGTDishuBt_LoginAck.mid);
            bw.Write(CLGTDishuBt_LoginAck.pid);
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
