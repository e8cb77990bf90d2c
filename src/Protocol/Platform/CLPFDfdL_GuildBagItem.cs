/*
 * Guild bag item body; toBinary and fromBinary write and read nothing, so it takes no bytes.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 协会仓库物品
    /// </summary>
    public sealed class CLPFDfdL_GuildBagItem : INetProtocol
    {
        public CLPFDfdL_GuildBagItem() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
