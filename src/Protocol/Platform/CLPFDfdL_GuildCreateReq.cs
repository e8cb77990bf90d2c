/*
 * Request to create a guild. toBinary writes mid and pid, the name through
 * NetHelper.SafeWriteString, three Int32 values and one signed byte. fromBinary reads those fields
 * back in the same order, starting after mid/pid.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{
    /// <summary>
    /// 创建协会--请求
    /// </summary>
    public sealed class CLPFDfdL_GuildCreateReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 45;
        /// <summary>
        /// [协会名称]
        /// </summary>
        public string name;
        /// <summary>
        /// [协会徽章]
        /// </summary>
        public int icon;
        /// <summary>
        /// [加入的玩家等级限制]
        /// </summary>
        public int user_level_limit;
        /// <summary>
        /// [加入的VIP等级限制]
        /// </summary>
        public int vip_level_limit;
        /// <summary>
        /// [是否允许自动加入 0否 1是]
        /// </summary>
        public sbyte allow_auto_join;

        public CLPFDfdL_GuildCreateReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_GuildCreateReq.mid);
            bw.Write(CLPFDfdL_GuildCreateReq.pid);
            NetHelper.SafeWriteString(bw, this.name, 32);
            bw.Write(this.icon);
            bw.Write(this.user_level_limit);
            bw.Write(this.vip_level_limit);
            // allow_auto_join, 0 or 1 per its field note, goes out as one sbyte and comes back
            // through ReadSByte.
            bw.Write(this.allow_auto_join);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // The name arrives as a UInt16 byte count then UTF-8 bytes. If the stream ends
                // early, the fields after that point keep their previous values.
                this.name = Encoding.UTF8.GetString(br.ReadBytes(br.ReadUInt16()));
                this.icon = br.ReadInt32();
                this.user_level_limit = br.ReadInt32();
                this.vip_level_limit = br.ReadInt32();
                this.allow_auto_join = br.ReadSByte();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
