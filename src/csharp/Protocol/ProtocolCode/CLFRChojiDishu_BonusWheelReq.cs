//////////////////////////////////////////////////////////////////////////////
//   此文件由程序自动生成，请不要手动修改,修改后会被自动覆盖
//////////////////////////////////////////////////////////////////////////////

using System.IO;

namespace DRAROZA
{
    /// <summary>
    /// Request with no payload. toBinary writes only the mid 11, pid 44 header, four bytes, and
    /// fromBinary reads nothing because nothing follows the header.
    /// </summary>
    public sealed class CLFRChojiDishu_BonusWheelReq : INetProtocol
	{
		public const ushort mid = 11;
		public const ushort pid = 44;

		public void toBinary(BinaryWriter bw)
		{
			bw.Write((ushort)mid);			bw.Write((ushort)pid);		}

		public void fromBinary(BinaryReader br)
		{
		}
	}
}
