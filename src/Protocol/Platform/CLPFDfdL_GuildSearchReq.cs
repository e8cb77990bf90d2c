/*
 * Guild search request carrying one guild ID. toBinary writes mid, pid and guild_id, eight bytes
 * in all. fromBinary reads only the Int32 ID, without the mid/pid pair.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 查找协会--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildSearchReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 49;
        /// <summary>
        /// [协会ID]
        /// </summary>
        public int guild_id;

        public CLPFDfdL_GuildSearchReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildSearchReq.mid);
            bw.Write(CLPFDfdL_GuildSearchReq.pid);
            bw.Write(this.guild_id);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // An empty stream leaves guild_id at its previous value.
                this.guild_id = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
