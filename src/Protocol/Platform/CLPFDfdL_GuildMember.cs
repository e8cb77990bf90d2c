/*
 * Guild member body with no fields; both methods leave the stream as it is.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协会成员
    /// </summary>
    public sealed class CLPFDfdL_GuildMember : INetProtocol
    {
        public CLPFDfdL_GuildMember() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
