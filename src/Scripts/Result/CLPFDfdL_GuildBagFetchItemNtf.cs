/*
 * Notification carrying one item record. toBinary writes the header words 2 and 92 and hands the
 * body to the item's own toBinary. fromBinary builds a fresh item and lets it read itself from the
 * current stream position.
 */
using System.IO;

namespace DRAROZA
{    /// <summary>
     /// 取物品通知.
     /// </summary>
    public sealed class CLPFDfdL_GuildBagFetchItemNtf : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)92;

        public CLPFDfdL_ItemInfo item;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)92);
            item.toBinary(bw);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                // A new instance is created on each read, so an earlier item object is replaced,
                // not filled in.
                item = new CLPFDfdL_ItemInfo();
                item.fromBinary(br);
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
