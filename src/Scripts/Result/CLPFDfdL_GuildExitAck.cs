/*
 * Reply to a guild exit, five bytes on the wire: the header words 2 and 71 followed by a one-byte
 * signed errcode.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 自动退出应答
     /// </summary>
    public sealed class CLPFDfdL_GuildExitAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)71;

        /// <summary>
        /// 错误码
        /// </summary>
        public sbyte errcode;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)71);
            bw.Write(errcode);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Reading starts at errcode, so the four header bytes that toBinary writes must
                // already have been consumed. An empty stream leaves errcode unchanged.
                errcode = br.ReadSByte();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
