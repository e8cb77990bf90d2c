/*
 * Red-packet ranking member body with no fields; both methods write and read nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协会红包排行成员
    /// </summary>
    public sealed class CLPFDfdL_GuildRedpacketMember : INetProtocol
    {
        public CLPFDfdL_GuildRedpacketMember() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
