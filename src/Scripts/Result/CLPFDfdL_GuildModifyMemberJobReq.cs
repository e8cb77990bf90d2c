/*
 * Request to change a member's job. It is written as the header words 2 and 65, the four-byte
 * user_id and a one-byte signed job, nine bytes in all.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 修改会员职务
     /// </summary>
    public sealed class CLPFDfdL_GuildModifyMemberJobReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)65;

        /// <summary>
        /// 玩家ID
        /// </summary>
        public int user_id;
        /// <summary>
        /// 职位类型
        /// </summary>
        public sbyte job;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)65);
            bw.Write(user_id);
            // job is a signed byte, so only values from -128 to 127 fit on the wire.
            bw.Write(job);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Fields are read in the order toBinary writes them. If the stream ends after
                // user_id, job keeps its previous value.
                user_id = br.ReadInt32();
                job = br.ReadSByte();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
