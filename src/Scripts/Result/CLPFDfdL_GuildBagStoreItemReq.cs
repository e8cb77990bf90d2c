/*
 * Request to store one item. toBinary writes the header words 2 and 88, then lets the item write
 * its own fields. fromBinary rebuilds the item from a stream positioned after the header.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 存物品
     /// </summary>
    public sealed class CLPFDfdL_GuildBagStoreItemReq : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)88;

        public CLPFDfdL_ItemInfo item;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)88);
            // item must not be null here, since the body is handed to the item's own toBinary.
            item.toBinary(bw);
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
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
