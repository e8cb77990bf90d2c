/*
 * Holds no fields: toBinary writes no bytes, with no mid or pid header, and fromBinary consumes
 * none.
 */
using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// 子游戏在线人数信息
    /// </summary>
    public sealed class CLPFDfdL_SubGamesOnlineCountInfo : INetProtocol
    {
        public CLPFDfdL_SubGamesOnlineCountInfo() { }

        public void toBinary(BinaryWriter bw)
        {
        }

        public void fromBinary(BinaryReader br)
        {
        }
    }
}
