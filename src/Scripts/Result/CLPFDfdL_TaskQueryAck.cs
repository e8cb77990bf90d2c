/*
 * Answer to a task query holding three bounded lists and two activity values: task progress
 * records, finished task ids, daily and weekly activity, then finished activity ids. toBinary
 * writes the header words 2 and 95, then each list as a four-byte count followed by its elements.
 * fromBinary reads the same sequence from a stream already past the header. Each list must be
 * fully read before the next field, because every later offset depends on the earlier counts. For
 * example, with 2 task records, 1 finished id and 0 activity ids, the body is 4+24 + 4+4 + 4+4 + 4
 * = 48 bytes.
 */
using System;
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 任务信息应答
     /// </summary>
    public sealed class CLPFDfdL_TaskQueryAck : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)95;

        /// <summary>
        /// Count written before task_info_array. It decides how many records toBinary writes, so
        /// the array needs at least this many non-null entries.
        /// </summary>
        public int task_info_len;
        public const int task_info_array_max_length = 100;
        /// <summary>
        /// 当前玩家的任务信息列表
        /// </summary>
        public CLPFDfdL_TaskInfo[] task_info_array; 
		
        /// <summary>
        /// Count for finish_task_id_array, which holds plain four-byte ints rather than nested
        /// records.
        /// </summary>
        public int finish_task_id_len;
        public const int finish_task_id_array_max_length = 100;
        /// <summary>
        /// 今日完成的任务ID列表 支持重复
        /// </summary>
        public int[] finish_task_id_array; 
		
        /// <summary>
        /// 日常活跃度 每日零点重置 已领取将变为-1
        /// </summary>
        public int daily_active_value;
        /// <summary>
        /// 周活跃 每周一零点重置 已领取将变为-1
        /// </summary>
        public int weekly_active_value;
        /// <summary>
        /// Count for finish_active_id_array, the last list in the message, with the same limit of
        /// 100.
        /// </summary>
        public int finish_active_id_len;
        public const int finish_active_id_array_max_length = 100;
        /// <summary>
        /// 完成的活跃任务ID列表
        /// </summary>
        public int[] finish_active_id_array; 
		
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)95);
            bw.Write(task_info_len);
            if (task_info_len > 100)
            {
                throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.task_info_array数组长度超过规定限制，期望:100 实际:{0}",task_info_len));
            }
            for (int i = 0;i < task_info_len;i ++)
            {
                task_info_array[i].toBinary(bw);
            }
			
            bw.Write(finish_task_id_len);
            if (finish_task_id_len > 100)
            {
                throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.finish_task_id_array数组长度超过规定限制，期望:100 实际:{0}",finish_task_id_len));
            }
            for (int i = 0;i < finish_task_id_len;i ++)
            {
                bw.Write(finish_task_id_array[i]);
            }
			
            // The two activity values sit between the second and third lists, so their offset
            // depends on both earlier counts.
            bw.Write(daily_active_value);
            bw.Write(weekly_active_value);
            bw.Write(finish_active_id_len);
            if (finish_active_id_len > 100)
            {
                throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.finish_active_id_array数组长度超过规定限制，期望:100 实际:{0}",finish_active_id_len));
            }
            for (int i = 0;i < finish_active_id_len;i ++)
            {
                bw.Write(finish_active_id_array[i]);
            }
			
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                task_info_len = br.ReadInt32();
                // Each count is checked before its array is allocated. 100 is accepted, while 101
                // or any negative value throws a general Exception that is not swallowed below.
                if (task_info_len < 0 || task_info_len > task_info_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.task_info_array数组长度超过规定限制，期望:100 实际:{0}",task_info_len));
                }
                task_info_array = new CLPFDfdL_TaskInfo[task_info_len];
                for (int i = 0;i < task_info_array.Length; i ++)
                {
                    task_info_array[i] = new CLPFDfdL_TaskInfo();
                    task_info_array[i].fromBinary(br);
                }
				
                finish_task_id_len = br.ReadInt32();
                if (finish_task_id_len < 0 || finish_task_id_len > finish_task_id_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.finish_task_id_array数组长度超过规定限制，期望:100 实际:{0}",finish_task_id_len));
                }
                finish_task_id_array = new int[finish_task_id_len];
                for (int i = 0;i < finish_task_id_array.Length; i ++)
                {
                    finish_task_id_array[i] = br.ReadInt32();
                }
				
                // These are read only after all finished task ids, matching the write order.
                daily_active_value = br.ReadInt32();
                weekly_active_value = br.ReadInt32();
                finish_active_id_len = br.ReadInt32();
                if (finish_active_id_len < 0 || finish_active_id_len > finish_active_id_array_max_length)
                {
                    throw new Exception(string.Format("CLPFDfdL_TaskQueryAck.finish_active_id_array数组长度超过规定限制，期望:100 实际:{0}",finish_active_id_len));
                }
                finish_active_id_array = new int[finish_active_id_len];
                for (int i = 0;i < finish_active_id_array.Length; i ++)
                {
                    finish_active_id_array[i] = br.ReadInt32();
                }
				
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
