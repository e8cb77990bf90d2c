/*
 * Guild bag log body with no fields; both methods leave the stream untouched.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协会仓库日志
    /// </summary>
    public sealed class CLPFDfdL_GuildBagLog : INetProtocol
    {
        public CLPFDfdL_GuildBagLog() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
