/*
 * Answer to a bag log query. toBinary writes the header words 2 and 87, errcode, a four-byte log
 * count and that many nested log records. fromBinary reads the same body back from a stream
 * already past the header.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询保险柜日志 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildBagQueryLogAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)87;

        /// <summary>
        /// 错误码
        /// </summary>
        public sbyte errcode;
        /// <summary>
        /// 日志
        /// </summary>
        public int log_len;
        /// <summary>
        /// Upper bound checked on both write and read: a count of 100 passes and 101 throws.
        /// </summary>
        public const int log_array_max_length = 100;
        public CLPFDfdL_GuildBagLog[] log_array; 
		
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)87);
            bw.Write(errcode);
            bw.Write(log_len);
            if (log_len > log_array_max_length)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildBagQueryLogAck.log_array数组长度超过规定限制，期望:100 实际:{0}",log_len));
            }
            for (int i = 0;i < log_len;i ++)
            {
                log_array[i].toBinary(bw);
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
                log_len = br.ReadInt32();
                // The range test runs before allocating, so a corrupt count cannot size the array.
                // A count of 0 gives an empty array, and nothing more is read.
                if (log_len < 0 || log_len > log_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildBagQueryLogAck.log_array数组长度超过规定限制，期望:100 实际:{0}",log_len));
                }
                log_array = new CLPFDfdL_GuildBagLog[log_len];
                for (int i = 0;i < log_array.Length; i ++)
                {
                    log_array[i] = new CLPFDfdL_GuildBagLog();
                    // Each record reads its own fields from the current position, so this loop
                    // moves the stream forward by the sum of their sizes.
                    log_array[i].fromBinary(br);
                }
				
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
