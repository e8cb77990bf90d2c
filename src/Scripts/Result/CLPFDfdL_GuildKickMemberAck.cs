using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 踢会员 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildKickMemberAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)68;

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
            bw.Write((ushort)68);
            // The body is one signed error byte, 5 bytes in all.
            bw.Write(errcode);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
