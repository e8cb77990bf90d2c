/*
 * Sends one Int32 user_id after mid 2 and pid 164. toBinary writes eight bytes, and fromBinary
 * reads back only the four-byte id.
 */
using System.IO;

namespace DRAROZA
{
    public sealed class CLPFDfdL_PlayerNicknameQueryReq : INetProtocol
    {
        /// <summary>
        /// 消息大类型
        /// </summary>
        public const ushort mid = 2;

        /// <summary>
        /// 消息小类型
        /// </summary>
        public const ushort pid = 164;
        /// <summary>
        /// [玩家id]
        /// </summary>
        public int user_id;

        public CLPFDfdL_PlayerNicknameQueryReq() { }

        public void toBinary(BinaryWriter bw)
        {
            bw.Write(CLPFDfdL_PlayerNicknameQueryReq.mid);
            bw.Write(CLPFDfdL_PlayerNicknameQueryReq.pid);
            bw.Write(this.user_id);
        }

        public void fromBinary(BinaryReader br)
        {
            try
            {
                // A body too short for four bytes is absorbed by the catch, leaving user_id
                // unchanged.
                this.user_id = br.ReadInt32();
            }
            catch (EndOfStreamException)
            {
            }
        }
    }
}
