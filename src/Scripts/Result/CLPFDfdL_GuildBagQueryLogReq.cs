/*
 * Asks for one page of bag logs. The message is eight bytes: the header words 2 and 86, followed
 * by the four-byte page_index.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询保险柜日志
     /// </summary>
    public sealed class CLPFDfdL_GuildBagQueryLogReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)86;

        /// <summary>
        /// 请求页数
        /// </summary>
        public int page_index;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)86);
            bw.Write(page_index);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // If the stream ends before four bytes are available, the exception is swallowed
                // and page_index keeps its previous value.
                page_index = br.ReadInt32();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
