/*
 * Request to fetch from the guild bag. It is written as the header words 2 and 90, then the nested
 * item record, then a four-byte user_id.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 取物品
     /// </summary>
    public sealed class CLPFDfdL_GuildBagFetchItemReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)90;

        /// <summary>
        /// 物品数量 -1表示取全部
        /// </summary>
        public CLPFDfdL_ItemInfo item;
        /// <summary>
        /// 取出来的ID
        /// </summary>
        public int user_id;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)90);
            // The item is written before user_id, and fromBinary reads them in that same order. If
            // only one side's order changed, the reader would take item bytes as the id.
            item.toBinary(bw);
            bw.Write(user_id);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                item = new CLPFDfdL_ItemInfo();
                item.fromBinary(br);
                user_id = br.ReadInt32();
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
