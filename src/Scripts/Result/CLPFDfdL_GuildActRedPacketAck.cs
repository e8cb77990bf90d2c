using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 抢红包应答
     /// </summary>
    public sealed class CLPFDfdL_GuildActRedPacketAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)83;

        /// <summary>
        /// 错误吗 1:失败 2:已抢过 3:抢光了 4:协会不存在
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 抢到的福利金
        /// </summary>
        public long grab_result;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            // Header is the main command, then the sub-command, each a little-endian ushort.
            // fromBinary reads only the body, so the caller must consume these four bytes first.
            bw.Write((ushort)2);
            bw.Write((ushort)83);
            // The body is a 1-byte code plus an 8-byte amount, 9 bytes in all, 13 with the header.
            bw.Write(errcode);
            bw.Write(grab_result);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                grab_result = br.ReadInt64();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
