/*
 * Announces a new guild join request with the applicant's user_id and nickname. toBinary writes
 * the header words 2 and 60, the id, then the nickname through NetHelper.SafeWriteString with the
 * argument 32. fromBinary reads the id and the nickname back.
 */
using System.IO;
using System.Text;

namespace DRAROZA
{    /// <summary>
     /// 协会新的加入请求通知
     /// </summary>
    public sealed class CLPFDfdL_GuildNewJoinRequestNtf : INetProtocol
    {
        /// <summary>
        /// 协议主命令
        /// </summary>
        public const ushort mid = (ushort)2;
        /// <summary>
        /// 协议子命令
        /// </summary>
        public const ushort pid = (ushort)60;

        /// <summary>
        /// 申请玩家ID
        /// </summary>
        public int user_id;
        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string nickname;
    

        /// <summary>
        /// 序列化协议
        /// </summary>
        public void toBinary(BinaryWriter bw)
        {
            bw.Write((ushort)2);
            bw.Write((ushort)60);
            bw.Write(user_id);
            NetHelper.SafeWriteString(bw, nickname, 32);
            }

        /// <summary>
        /// 反序列化协议
        /// </summary>
        public void fromBinary(BinaryReader br)
        {
            try
            {
                user_id = br.ReadInt32();
                {
                    // The nickname is read as a two-byte unsigned byte count followed by that many
                    // UTF-8 bytes. ReadBytes returns fewer bytes at the end of the stream instead
                    // of throwing, so a cut-off name decodes shorter.
                    int nickname_len = br.ReadUInt16();
                    nickname = Encoding.UTF8.GetString(br.ReadBytes(nickname_len));
                }
                
            }catch(EndOfStreamException e)
            {
            }
        }
    }
}
