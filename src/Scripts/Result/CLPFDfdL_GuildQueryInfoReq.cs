using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询协会信息
     /// </summary>
    public sealed class CLPFDfdL_GuildQueryInfoReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)61;

    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            // Header only, no body: 02 00 3D 00, for 2 and 61.
            bw.Write((ushort)2);
            bw.Write((ushort)61);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
        }
    }
}
