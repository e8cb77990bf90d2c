/*
 * Carries the result of fetching from the guild bag. toBinary writes the header words 2 and 91,
 * then the signed-byte errcode, then the nested bag log record. fromBinary reads errcode and the
 * log, and expects the stream to already be past the header.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 取物品 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildBagFetchItemAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)91;

        public sbyte errcode;
        public CLPFDfdL_GuildBagLog bag_log;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)91);
            bw.Write(errcode);
            // bag_log must be set before this call, because the body is handed to its own toBinary
            // and a null reference throws here.
            bag_log.toBinary(bw);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                bag_log = new CLPFDfdL_GuildBagLog();
                bag_log.fromBinary(br);
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
