/*
 * One task's progress record, nested inside other messages: it writes no header, only the
 * four-byte task_id and the eight-byte achieve_num, twelve bytes per record, and reads them back
 * in the same order.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 任务信息
     /// </summary>
    public sealed class CLPFDfdL_TaskInfo : INetProtocol
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public int task_id;
        /// <summary>
        /// 完成任务的数量
        /// </summary>
        public long achieve_num;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write(task_id);
            bw.Write(achieve_num);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                task_id = br.ReadInt32();
                achieve_num = br.ReadInt64();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
