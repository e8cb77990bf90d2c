/*
 * Guild info body with no fields; toBinary and fromBinary do nothing.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协会信息
    /// </summary>
    public sealed class CLPFDfdL_GuildInfo : INetProtocol
    {
        public CLPFDfdL_GuildInfo() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
