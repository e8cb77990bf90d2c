/*
 * System broadcast notification. toBinary writes the header words 2 and 93, the four-byte type,
 * and the content through NetHelper.SafeWriteString with the argument 4096. fromBinary reads type
 * and then the content.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{    /// <summary>
     /// 系统消息广播通知
     /// </summary>
    public sealed class CLPFDfdL_MessageBroadcastNtf : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)93;

        /// <summary>
        /// 消息类型 1广播 2.系统公告
        /// </summary>
        public int type;
        /// <summary>
        /// 消息内容
        /// </summary>
        public string content;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)93);
            bw.Write(type);
            NetHelper.SafeWriteString(bw, content, 4096);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                type = br.ReadInt32();
                {
                    // Content arrives as a two-byte unsigned byte count followed by UTF-8 bytes,
                    // so at most 65535 bytes can be read here. A short stream gives truncated text
                    // rather than an exception.
                    int content_len = br.ReadUInt16();
                    content = Encoding.UTF8.GetString(br.ReadBytes(content_len));
                }
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
