using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 领取协会福利金应答
     /// </summary>
    public sealed class CLPFDfdL_GuildFetchWelfareAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)77;

        /// <summary>
        /// 错误码 1:失败 2:协会不存在 3:领取重复 4:没得领
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 福利金
        /// </summary>
        public long welfare;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)77);
            bw.Write(errcode);
            // welfare is 8 bytes after the 1-byte code, 13 bytes with the header. The reader uses
            // ReadInt64 to match.
            bw.Write(welfare);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                // This is read whatever errcode holds, so the 8 bytes must be present even on
                // failure.
                welfare = br.ReadInt64();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
