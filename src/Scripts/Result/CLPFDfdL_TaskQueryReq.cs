using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 请求当前玩家的任务
     /// </summary>
    public sealed class CLPFDfdL_TaskQueryReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)94;

    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            // Header only, no body: 02 00 5E 00, for 2 and 94.
            bw.Write((ushort)2);
            bw.Write((ushort)94);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
        }
    }
}
