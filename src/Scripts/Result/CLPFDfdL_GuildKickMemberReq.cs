/*
 * Request to kick a bounded list of members. It is sent as the header words 2 and 67, a four-byte
 * id_len, then id_len four-byte ids; for three ids the message is 2+2+4+12 = 20 bytes. fromBinary
 * reads the count and ids back and refuses counts outside 0 to 100.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 踢会员
     /// </summary>
    public sealed class CLPFDfdL_GuildKickMemberReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)67;

        /// <summary>
        /// 会员个数
        /// </summary>
        public int id_len;
        public const int id_array_max_length = 100;
        /// <summary>
        /// 被踢的会员ID
        /// </summary>
        public int[] id_array; 
		

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)67);
            bw.Write(id_len);
            if (id_len > id_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildKickMemberReq.id_array数组长度超过规定限制，期望:100 实际:{0}",id_len));
            }
            // The loop is driven by id_len, not id_array.Length, so id_array must hold at least
            // id_len entries.
            for (int i = 0;i < id_len;i ++)
            {
                bw.Write(id_array[i]);
            }
			
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                id_len = br.ReadInt32();
                // Checking before new int[id_len] keeps a corrupt count from allocating a huge
                // array. A count of 0 gives an empty array.
                if (id_len < 0 || id_len > id_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildKickMemberReq.id_array数组长度超过规定限制，期望:100 实际:{0}",id_len));
                }
                id_array = new int[id_len];
                for (int i = 0;i < id_array.Length; i ++)
                {
                    id_array[i] = br.ReadInt32();
                }
				
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
