/*
 * Reply carrying the red-packet luck ranking: the header words 2 and 81, a signed errcode, a
 * four-byte rank count, then that many nested ranking records. fromBinary reads the body back from
 * a stream already past the header and rejects counts outside 0 to 100 before allocating.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询红包排行榜 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildQueryRedPacketRankAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)81;

        /// <summary>
        /// 错误吗 0:成功 1:失败
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 红包手气排行榜
        /// </summary>
        public int rank_len;
        public const int rank_array_max_length = 100;
        /// <summary>
        /// 红包排行榜
        /// </summary>
        public CLPFDfdL_GuildRedpacketMember[] rank_array; 
		
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)81);
            bw.Write(errcode);
            // The loop runs to rank_len, so rank_array must have at least rank_len non-null
            // entries or the loop throws.
            bw.Write(rank_len);
            if (rank_len > rank_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildQueryRedPacketRankAck.rank_array数组长度超过规定限制，期望:100 实际:{0}",rank_len));
            }
            for (int i = 0;i < rank_len;i ++)
            {
                rank_array[i].toBinary(bw);
            }
			
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                errcode = br.ReadSByte();
                rank_len = br.ReadInt32();
                // For example, a count of 3 creates a three-slot array and reads three records in
                // turn, while -1 or 101 throws at once.
                if (rank_len < 0 || rank_len > rank_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildQueryRedPacketRankAck.rank_array数组长度超过规定限制，期望:100 实际:{0}",rank_len));
                }
                rank_array = new CLPFDfdL_GuildRedpacketMember[rank_len];
                for (int i = 0;i < rank_array.Length; i ++)
                {
                    rank_array[i] = new CLPFDfdL_GuildRedpacketMember();
                    // Each record reads its own fields from the current position, so the records
                    // are read one directly after another.
                    rank_array[i].fromBinary(br);
                }
				
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
