/*
 * Request to claim a task's rewards, eight bytes in all: the header words 2 and 96 followed by the
 * four-byte task_id.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 领取任务奖励
     /// </summary>
    public sealed class CLPFDfdL_TaskFetchTaskRewardsReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)96;

        /// <summary>
        /// 任务ID
        /// </summary>
        public int task_id;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)96);
            bw.Write(task_id);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // Only task_id is read here, so the stream must already be past the four header
                // bytes toBinary writes. A stream with fewer than four bytes leaves task_id
                // unchanged.
                task_id = br.ReadInt32();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
