/*
 * Answer to a guild bag query holding two bounded lists, items then logs. Each list is sent as a
 * four-byte count followed by that many nested records. toBinary writes the header words 2 and 85,
 * errcode, then both lists. fromBinary reads errcode and the lists in the same order and checks
 * each count against 100 before allocating. The item list must be fully read before the log count,
 * because the log count's position depends on the byte size of every item record.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 查询保险柜信息 应答
     /// </summary>
    public sealed class CLPFDfdL_GuildBagQueryInfoAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)85;

        public sbyte errcode;
        /// <summary>
        /// This count precedes the items on the wire. It, not item_array.Length, decides how many
        /// elements toBinary writes, so the array must hold at least this many non-null entries.
        /// </summary>
        public int item_len;
        public const int item_array_max_length = 100;
        /// <summary>
        /// 物品列表
        /// </summary>
        public CLPFDfdL_GuildBagItem[] item_array; 
		
        public int log_len;
        public const int log_array_max_length = 100;
        /// <summary>
        /// 日志
        /// </summary>
        public CLPFDfdL_GuildBagLog[] log_array; 
		
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)85);
            bw.Write(errcode);
            bw.Write(item_len);
            // A count of exactly 100 is allowed; 101 throws.
            if (item_len > 100)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildBagQueryInfoAck.item_array数组长度超过规定限制，期望:100 实际:{0}",item_len));
            }
            for (int i = 0;i < item_len;i ++)
            {
                item_array[i].toBinary(bw);
            }
			
            bw.Write(log_len);
            if (log_len > 100)
            {
                throw new Exception(string.Format("CLPFDfdL_GuildBagQueryInfoAck.log_array数组长度超过规定限制，期望:100 实际:{0}",log_len));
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
                item_len = br.ReadInt32();
                // Counts that are negative or above 100 are refused before any allocation, so a
                // value such as -1 or 5000 never sizes the array. The thrown Exception is not an
                // EndOfStreamException, so it leaves this method instead of being caught below.
                if (item_len < 0 || item_len > item_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildBagQueryInfoAck.item_array数组长度超过规定限制，期望:100 实际:{0}",item_len));
                }
                item_array = new CLPFDfdL_GuildBagItem[item_len];
                for (int i = 0;i < item_array.Length; i ++)
                {
                    item_array[i] = new CLPFDfdL_GuildBagItem();
                    item_array[i].fromBinary(br);
                }
				
                log_len = br.ReadInt32();
                if (log_len < 0 || log_len > log_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_GuildBagQueryInfoAck.log_array数组长度超过规定限制，期望:100 实际:{0}",log_len));
                }
                log_array = new CLPFDfdL_GuildBagLog[log_len];
                for (int i = 0;i < log_array.Length; i ++)
                {
                    log_array[i] = new CLPFDfdL_GuildBagLog();
                    log_array[i].fromBinary(br);
                }
				
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
